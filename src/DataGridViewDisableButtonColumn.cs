/*
 * Button column whose new cells are copied from a DataGridViewDisableButtonCell template, not the
 * stock button cell.
 */
using System.Security.Permissions;
using System.Windows.Forms;

namespace Pelrenor.Setup
{
  public class DataGridViewDisableButtonColumn : DataGridViewButtonColumn
  {
    public DataGridViewDisableButtonColumn()
    {
      this.CellTemplate = new DataGridViewDisableButtonCell();
    }
  }
}
