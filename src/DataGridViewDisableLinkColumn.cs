/*
 * Link column whose new cells are copied from a DataGridViewDisableLinkCell template, so each cell
 * can be disabled.
 */
using System.Security.Permissions;
using System.Windows.Forms;

namespace Pelrenor.Setup
{
  public class DataGridViewDisableLinkColumn : DataGridViewLinkColumn
  {
    public DataGridViewDisableLinkColumn()
    {
      this.CellTemplate = new DataGridViewDisableLinkCell();
    }

  }
}
