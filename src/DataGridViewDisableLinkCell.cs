/*
 * Link cell that can be switched off: disabling paints every link color gray and ignores mouse
 * movement, and re-enabling restores the colors the cell started with.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Pelrenor.Setup
{
  public class DataGridViewDisableLinkCell : DataGridViewLinkCell 
  {

    private bool enabledValue;

    /// <summary>
    /// Colors read in the constructor and put back whenever Enabled is set to true.
    /// </summary>
    private Color initLinkColor;
    private Color initVisitedLinkColor;
    private Color initActiveLinkColor;

    public bool Enabled 
    {
      get 
      {
        return this.enabledValue;
      }
      set 
      {

        this.enabledValue = value;

        if ( this.enabledValue ) 
        {
          this.LinkColor        = this.initLinkColor;
          this.VisitedLinkColor = this.initVisitedLinkColor;
          this.ActiveLinkColor  = this.initActiveLinkColor;
        }
        else 
        {
          this.LinkColor        = Color.Gray;
          this.VisitedLinkColor = Color.Gray;
          this.ActiveLinkColor  = Color.Gray;
        }

      }
    }

    public override object Clone()
    {
      DataGridViewDisableLinkCell clone = (DataGridViewDisableLinkCell)base.Clone();

      // Setting the property rather than the field also reapplies the gray or saved colors on the
      // copy.
      clone.Enabled = this.Enabled;
      return clone;
    }

    public DataGridViewDisableLinkCell () 
      : base()
    {
      this.enabledValue = true;

      this.initLinkColor        = this.LinkColor;
      this.initVisitedLinkColor = this.VisitedLinkColor;
      this.initActiveLinkColor  = this.ActiveLinkColor;
    }

    protected override void OnMouseMove(DataGridViewCellMouseEventArgs e)
    {

      // Skipping the base handler while disabled keeps the link from reacting to the pointer.
      if ( this.enabledValue ) 
      {
        base.OnMouseMove(e);
      }

    }


  }

}
