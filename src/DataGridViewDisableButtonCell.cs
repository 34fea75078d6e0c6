using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace Pelrenor.Setup
{
  public class DataGridViewDisableButtonCell : DataGridViewButtonCell
  {

    /// <summary>
    /// Starts true in the constructor, so a new cell behaves as an ordinary button.
    /// </summary>
    private bool enabledValue;

    public bool Enabled
    {
      get
      {
        return this.enabledValue;
      }
      set
      {
        this.enabledValue = value;
      }
    }

    public override object Clone()
    {
      DataGridViewDisableButtonCell clone = (DataGridViewDisableButtonCell)base.Clone();

      clone.Enabled = this.Enabled;
      return clone;
    }

    public DataGridViewDisableButtonCell ()
      : base()
    {
      this.enabledValue = true;
    }

    protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex,
      DataGridViewElementStates elementState, object value, object formattedValue, string errorText,
      DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle,
      DataGridViewPaintParts paintParts)
    {

      if ( this.enabledValue )
      {
        base.Paint(graphics, clipBounds, cellBounds, rowIndex, elementState, value, formattedValue,
          errorText, cellStyle, advancedBorderStyle, paintParts);
        return;
      }

      // A disabled cell keeps its background and border, and shows a greyed button with grey text
      // in place of the live one.
      if ( (paintParts & DataGridViewPaintParts.Background) == DataGridViewPaintParts.Background )
      {
        using ( SolidBrush backBrush = new SolidBrush(cellStyle.BackColor) )
        {
          graphics.FillRectangle(backBrush, cellBounds);
        }
      }
      if ( (paintParts & DataGridViewPaintParts.Border) == DataGridViewPaintParts.Border )
      {
        this.PaintBorder(graphics, clipBounds, cellBounds, cellStyle, advancedBorderStyle);
      }

      Rectangle borderWidths = this.BorderWidths(advancedBorderStyle);
      Rectangle buttonBounds = new Rectangle(cellBounds.X + borderWidths.X, cellBounds.Y + borderWidths.Y,
        cellBounds.Width - borderWidths.Width, cellBounds.Height - borderWidths.Height);
      ButtonRenderer.DrawButton(graphics, buttonBounds, PushButtonState.Disabled);
      TextRenderer.DrawText(graphics, formattedValue as string, cellStyle.Font, buttonBounds, SystemColors.GrayText);

    }

    protected override void OnMouseDown(DataGridViewCellMouseEventArgs e)
    {

      // Skipping the base handler keeps a disabled button from being pressed.
      if ( this.enabledValue )
      {
        base.OnMouseDown(e);
      }

    }

  }

}
