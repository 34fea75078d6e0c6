namespace Pelrenor.Setup
{
    using Pelrenor.Setup.Properties;
    using System;
    using System.Globalization;
    using System.Windows.Forms;

    /// <summary>
    /// The setup window: lists the products on the medium, the installed ones apart from the new
    /// ones, with their versions and status.
    /// </summary>
    public partial class FormMain : Form
    {
        // the columns of both product grids
        private const int NameColumn = 0;
        private const int VersionColumn = 1;
        private const int StatusColumn = 2;

        /// <summary>
        /// The status of each product in HelperClass.m_piArray: 0 not installed, 1 the same, 2 an
        /// older, 3 a newer version installed; and the installed version.
        /// </summary>
        private int[] m_iaStatus;
        private string[] m_saInstalledVersion;

        public FormMain()
        {
            InitializeComponent();
            this.Text = String.Format(Resources.FormTitle, Settings.Default.DVDName);
            m_iaStatus = new int[HelperClass.m_piArray.Length];
            m_saInstalledVersion = new string[HelperClass.m_piArray.Length];
            RefreshGrids();
        }

        /// <summary>
        /// Reads the status of every product and fills the grids again.
        /// </summary>
        private void RefreshGrids()
        {
            dataGridViewInstalledSoftware.Rows.Clear();
            dataGridViewNewSoftware.Rows.Clear();
            for (int i = 0; i < HelperClass.m_piArray.Length; i++)
            {
                ReadProductStatus(i);
                AddProductRow(i);
            }
        }

        /// <summary>
        /// Compares the installed version of a product, if any, with the one on the medium.
        /// </summary>
        private void ReadProductStatus(int i)
        {
            string sVersion;
            m_iaStatus[i] = 0;
            m_saInstalledVersion[i] = string.Empty;
            if (HelperClass.GetProductInfo(i, out sVersion) != 0)
                return;
            int r = new Version(sVersion).CompareTo(new Version(HelperClass.m_piArray[i].Version));
            m_iaStatus[i] = r == 0 ? 1 : (r < 0 ? 2 : 3);
            m_saInstalledVersion[i] = sVersion;
        }

        /// <summary>
        /// Adds a product's row to the grid of its group; the row's Tag is the product's index.
        /// </summary>
        private void AddProductRow(int i)
        {
            ProductInfo pi = HelperClass.m_piArray[i];
            bool bInstalled = m_iaStatus[i] != 0;
            DataGridView grid = bInstalled ? dataGridViewInstalledSoftware : dataGridViewNewSoftware;
            string sStatus = bInstalled ? Resources.TTInstallStatusInstalled : Resources.TTInstallStatusNotInstalled;
            DataGridViewRow row = grid.Rows[grid.Rows.Add(pi.DisplayName, bInstalled ? m_saInstalledVersion[i] : pi.Version, sStatus)];
            row.Tag = i;
            row.Cells[NameColumn].ToolTipText = GetToolTipText(pi);
            row.Cells[VersionColumn].ToolTipText = bInstalled ? Resources.TTInstallVersion_Installed : Resources.TTInstallVersion_2BInstalled;
            row.Cells[StatusColumn].ToolTipText = sStatus;
        }

        /// <summary>
        /// The product's tooltip in the UI culture, else its ToolTipText.
        /// </summary>
        private static string GetToolTipText(ProductInfo pi)
        {
            foreach (LocalizedToolTipText ltt in pi.LocalizedToolTipTexts)
            {
                if (string.Compare(ltt.Culture, CultureInfo.CurrentUICulture.Name, true) == 0)
                    return ltt.ToolTipText;
            }
            return pi.ToolTipText;
        }
    }
}
