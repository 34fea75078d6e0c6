namespace Pelrenor.Setup
{
    using Pelrenor.Setup.Properties;
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Globalization;
    using System.IO;
    using System.Runtime.InteropServices;
    using System.Text;
    using System.Windows.Forms;

    /// <summary>
    /// The setup window: lists the products on the medium, the installed ones apart from the new
    /// ones, with their patches and applications, and starts their installers and tools.
    /// </summary>
    public partial class FormMain : Form
    {
        // the columns of both product grids; the grid of new software has no Remove column
        private const int NameColumn = 0;
        private const int VersionColumn = 1;
        private const int StatusColumn = 2;
        private const int ActionColumn = 3;
        private const int RemoveColumn = 4;

        // the columns of the applications grid that change
        private const int ApplicationStatusColumn = 1;
        private const int ConfigureColumn = 2;

        // the patches of a product installed for the machine
        private const int MSIINSTALLCONTEXT_MACHINE = 4;

        [DllImport("msi.dll", CharSet = CharSet.Auto)]
        private static extern uint MsiEnumPatches(string szProduct, uint iPatchIndex, StringBuilder lpPatchBuf, StringBuilder lpTransformsBuf, ref uint pcchTransformsBuf);

        [DllImport("msi.dll", CharSet = CharSet.Auto)]
        private static extern uint MsiGetPatchInfoEx(string szPatchCode, string szProductCode, string szUserSid, int dwContext, string szProperty, StringBuilder lpValue, ref uint pcchValue);

        /// <summary>
        /// The status of each product in HelperClass.m_piArray: 0 not installed, 1 the same, 2 an
        /// older, 3 a newer version installed; and the installed version.
        /// </summary>
        private int[] m_iaStatus;
        private string[] m_saInstalledVersion;

        /// <summary>
        /// The status text of each product while its installer runs, else null.
        /// </summary>
        private string[] m_saRunningStatus;

        /// <summary>
        /// The installed patches of each product.
        /// </summary>
        private List<InstalledPatchInfo>[] m_patchInfos;

        /// <summary>
        /// The applications of each product, and its site-specific setup as the entry whose CA is
        /// null.
        /// </summary>
        private List<ConfigurableAppInfo>[] m_caInfos;

        public FormMain()
        {
            InitializeComponent();
            this.Text = String.Format(Resources.FormTitle, Settings.Default.DVDName);
            int iCount = HelperClass.m_piArray.Length;
            m_iaStatus = new int[iCount];
            m_saInstalledVersion = new string[iCount];
            m_saRunningStatus = new string[iCount];
            m_patchInfos = new List<InstalledPatchInfo>[iCount];
            m_caInfos = new List<ConfigurableAppInfo>[iCount];
            for (int i = 0; i < iCount; i++)
            {
                ProductInfo pi = HelperClass.m_piArray[i];
                m_caInfos[i] = new List<ConfigurableAppInfo>();
                foreach (ConfigurableApp ca in pi.ConfigurableApps)
                {
                    ConfigurableAppInfo cai = new ConfigurableAppInfo();
                    cai.CA = ca;
                    m_caInfos[i].Add(cai);
                }
                if (pi.ComplementarySoftware.Visible == VisibleType.@true)
                {
                    ConfigurableAppInfo cai = new ConfigurableAppInfo();
                    cai.CA = null;
                    m_caInfos[i].Add(cai);
                }
            }
            RefreshGrids();
        }

        /// <summary>
        /// Reads the status of every product, patch and application and fills the grids again.
        /// </summary>
        private void RefreshGrids()
        {
            dataGridViewInstalledSoftware.Rows.Clear();
            dataGridViewNewSoftware.Rows.Clear();
            dataGridViewApplications.Rows.Clear();
            for (int i = 0; i < HelperClass.m_piArray.Length; i++)
            {
                ReadProductStatus(i);
                AddProductRow(i);
                foreach (ConfigurableAppInfo cai in m_caInfos[i])
                    AddApplicationRow(i, cai);
            }
        }

        /// <summary>
        /// Compares the installed version of a product, if any, with the one on the medium, and
        /// reads its patches.
        /// </summary>
        private void ReadProductStatus(int i)
        {
            ProductInfo pi = HelperClass.m_piArray[i];
            string sVersion;
            m_iaStatus[i] = 0;
            m_saInstalledVersion[i] = string.Empty;
            m_patchInfos[i] = new List<InstalledPatchInfo>();
            if (HelperClass.GetProductInfo(i, out sVersion) != 0)
                return;
            int r = new Version(sVersion).CompareTo(new Version(pi.Version));
            m_iaStatus[i] = r == 0 ? 1 : (r < 0 ? 2 : 3);
            m_saInstalledVersion[i] = sVersion;

            StringBuilder sbPatchCode = new StringBuilder(39);
            StringBuilder sbTransforms = new StringBuilder(1024);
            uint uLength = (uint)sbTransforms.Capacity;
            for (uint u = 0; MsiEnumPatches(pi.ProductCode, u, sbPatchCode, sbTransforms, ref uLength) == 0; u++)
            {
                InstalledPatchInfo ipi = new InstalledPatchInfo();
                ipi.PatchCode = sbPatchCode.ToString();
                ipi.DisplayName = GetPatchInfo(ipi.PatchCode, pi.ProductCode, "DisplayName");
                ipi.Removable = GetPatchInfo(ipi.PatchCode, pi.ProductCode, "Uninstallable") == "1";
                m_patchInfos[i].Add(ipi);
                uLength = (uint)sbTransforms.Capacity;
            }
        }

        private static string GetPatchInfo(string sPatchCode, string sProductCode, string sProperty)
        {
            StringBuilder sbValue = new StringBuilder(256);
            uint uLength = (uint)sbValue.Capacity;
            MsiGetPatchInfoEx(sPatchCode, sProductCode, null, MSIINSTALLCONTEXT_MACHINE, sProperty, sbValue, ref uLength);
            return sbValue.ToString();
        }

        /// <summary>
        /// Adds a product's row, and those of its patches, to the grid of its group; a row's Tag is
        /// the product's index.
        /// </summary>
        private void AddProductRow(int i)
        {
            ProductInfo pi = HelperClass.m_piArray[i];
            bool bInstalled = m_iaStatus[i] != 0;
            bool bIdle = m_saRunningStatus[i] == null;
            DataGridView grid = bInstalled ? dataGridViewInstalledSoftware : dataGridViewNewSoftware;
            string sStatus = m_saRunningStatus[i] ?? (bInstalled ? Resources.TTInstallStatusInstalled : Resources.TTInstallStatusNotInstalled);
            string sAction = Resources.Install;
            string sActionToolTip = Resources.TTInstallAction;
            if (m_iaStatus[i] == 2)
            {
                sAction = Resources.Update;
                sActionToolTip = Resources.TTInstallActionUpdate;
            }
            else if (bInstalled)
            {
                sAction = Resources.Maintenance;
                sActionToolTip = Resources.TTInstallActionMaintenance;
            }

            DataGridViewRow row = grid.Rows[grid.Rows.Add(pi.DisplayName, bInstalled ? m_saInstalledVersion[i] : pi.Version, sStatus, sAction)];
            row.Tag = i;
            row.Cells[NameColumn].ToolTipText = GetToolTipText(pi);
            row.Cells[VersionColumn].ToolTipText = bInstalled ? Resources.TTInstallVersion_Installed : Resources.TTInstallVersion_2BInstalled;
            row.Cells[StatusColumn].ToolTipText = m_iaStatus[i] == 2 && bIdle ? Resources.TTUpdateAction : sStatus;
            row.Cells[ActionColumn].ToolTipText = sActionToolTip;
            ((DataGridViewDisableLinkCell)row.Cells[ActionColumn]).Enabled = bIdle;
            if (!bInstalled)
                return;
            row.Cells[RemoveColumn].Value = Resources.Remove;
            ((DataGridViewDisableLinkCell)row.Cells[RemoveColumn]).Enabled = bIdle;

            foreach (InstalledPatchInfo ipi in m_patchInfos[i])
            {
                ipi.RowIndex = grid.Rows.Add("    " + ipi.DisplayName);
                DataGridViewRow patchRow = grid.Rows[ipi.RowIndex];
                patchRow.Tag = i;
                patchRow.Cells[RemoveColumn].Value = Resources.Remove;
                ((DataGridViewDisableLinkCell)patchRow.Cells[RemoveColumn]).Enabled = ipi.Removable && bIdle;
                if (!ipi.Removable)
                    patchRow.Cells[RemoveColumn].ToolTipText = Resources.TTPatchActionNotRemovable;
            }
        }

        /// <summary>
        /// Adds the row of an application, or of the site-specific setup, of an installed product;
        /// the row's Tag is the product's index.
        /// </summary>
        private void AddApplicationRow(int i, ConfigurableAppInfo cai)
        {
            cai.RowIndex = -1;
            if (m_iaStatus[i] == 0)
                return;
            ComplementarySoftwareType cs = HelperClass.m_piArray[i].ComplementarySoftware;
            bool bRunning = cai.ProcessID != -1;
            string sName, sStatus, sToolTip;
            ReconfigType reconfig;
            if (cai.CA != null)
            {
                cai.Status = HelperClass.GetInstalledCAStatus(cai.CA);
                sName = cai.CA.DisplayName;
                reconfig = cai.CA.Reconfig;
                sStatus = bRunning ? Resources.TTConfigStatusConfiguring
                    : (cai.Status != 0 ? Resources.TTConfigStatusConfigured : Resources.TTConfigStatusNotConfigured);
                sToolTip = cai.Status != 0 ? Resources.TTConfigActionMaintenance : Resources.TTConfigAction;
            }
            else
            {
                cai.Status = HelperClass.GetComplementarySoftwareStatus(i);
                sName = cs.DisplayName;
                reconfig = cs.Reconfig;
                if (bRunning)
                    sStatus = cai.Status != 0 ? Resources.TTSiteSpecSetupStatusMaintaining : Resources.TTSiteSpecSetupStatusInstalling;
                else
                    sStatus = cai.Status != 0 ? Resources.TTSiteSpecSetupStatusInstalled : Resources.TTSiteSpecSetupStatusNotInstalled;
                sToolTip = cai.Status != 0 ? Resources.TTSiteSpecActionMaintenance : Resources.TTSiteSpecAction;
            }

            cai.RowIndex = dataGridViewApplications.Rows.Add(sName, sStatus);
            DataGridViewRow row = dataGridViewApplications.Rows[cai.RowIndex];
            row.Tag = i;
            row.Cells[ApplicationStatusColumn].ToolTipText = sStatus;
            row.Cells[ConfigureColumn].ToolTipText = sToolTip;
            ((DataGridViewDisableButtonCell)row.Cells[ConfigureColumn]).Enabled = !bRunning && (cai.Status == 0 || reconfig == ReconfigType.@true);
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

        /// <summary>
        /// Install, Update or Maintenance, and Remove, of a product or of one of its patches.
        /// </summary>
        private void dataGridViewSoftware_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView grid = (DataGridView)sender;
            if (e.RowIndex < 0 || e.ColumnIndex < ActionColumn)
                return;
            DataGridViewDisableLinkCell cell = (DataGridViewDisableLinkCell)grid.Rows[e.RowIndex].Cells[e.ColumnIndex];
            if (!cell.Enabled || cell.Value == null)
                return;
            int i = (int)grid.Rows[e.RowIndex].Tag;
            ProductInfo pi = HelperClass.m_piArray[i];
            InstalledPatchInfo ipi = m_patchInfos[i].Find(p => p.RowIndex == e.RowIndex);
            string sCmd, sArgs;
            if (ipi != null)
            {
                HelperClass.GetCmdLine(i, true, ipi.PatchCode, m_iaStatus[i], out sCmd, out sArgs);
                string sRepairArgs = pi.AutoRepairAfterPatchRemove == AutoRepairAfterPatchRemoveType.@true ? "/foums " + pi.ProductCode : null;
                StartProductProcess(i, sCmd, sArgs, Resources.TTInstallStatusRemoving, sRepairArgs);
            }
            else if (e.ColumnIndex == RemoveColumn)
            {
                HelperClass.GetCmdLine(i, false, null, m_iaStatus[i], out sCmd, out sArgs);
                StartProductProcess(i, sCmd, sArgs, Resources.TTInstallStatusRemoving, null);
            }
            else
            {
                HelperClass.GetCmdLine(i, true, null, m_iaStatus[i], out sCmd, out sArgs);
                string sStatus = m_iaStatus[i] == 0 ? Resources.TTInstallStatusInstalling
                    : (m_iaStatus[i] == 2 ? Resources.TTInstallStatusUpdating : Resources.TTInstallStatusMaintaining);
                StartProductProcess(i, sCmd, sArgs, sStatus, null);
            }
        }

        /// <summary>
        /// Configure: runs an application's configuration tool, or the site-specific setup.
        /// </summary>
        private void dataGridViewApplications_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex != ConfigureColumn)
                return;
            DataGridViewRow row = dataGridViewApplications.Rows[e.RowIndex];
            if (!((DataGridViewDisableButtonCell)row.Cells[ConfigureColumn]).Enabled)
                return;
            int i = (int)row.Tag;
            ProductInfo pi = HelperClass.m_piArray[i];
            ConfigurableAppInfo cai = m_caInfos[i].Find(c => c.RowIndex == e.RowIndex);
            ConfigurationFileType cf = cai.CA != null ? cai.CA.ConfigurationFile : pi.ComplementarySoftware.ConfigurationFile;
            string sCmd = cf.Name ?? string.Empty;
            string sArgs = cf.Arguments ?? string.Empty;
            // an application's tool runs in its own folder, the site-specific setup in the product's
            string sDir = pi.Path;
            try
            {
                if (cai.CA != null)
                {
                    HelperClass.ExpandValue(i, ref sCmd);
                    sDir = Path.GetDirectoryName(sCmd);
                }
                HelperClass.ExpandValue(i, ref sArgs);
            }
            catch (Exception ex)
            {
                MessageBox.Show(HelperClass.ConcatAllInnerExceptions(ex), Resources.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (!File.Exists(Path.Combine(sDir, sCmd)))
            {
                MessageBox.Show(String.Format(Resources.I_MissingRequiredFile2, sCmd), Resources.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            Process p = StartProcess(sCmd, sArgs, sDir, delegate
            {
                cai.ProcessID = -1;
                RefreshGrids();
            });
            if (p != null)
            {
                cai.ProcessID = p.Id;
                RefreshGrids();
            }
        }

        /// <summary>
        /// Starts a product's installer in the product's folder; the product shows sStatus while
        /// it runs. sRepairArgs, when not null, are the arguments of an msiexec.exe run that follows.
        /// </summary>
        private void StartProductProcess(int i, string sCmd, string sArgs, string sStatus, string sRepairArgs)
        {
            Process p = StartProcess(sCmd, sArgs, HelperClass.m_piArray[i].Path, delegate
            {
                m_saRunningStatus[i] = null;
                if (sRepairArgs != null)
                    StartProductProcess(i, "msiexec.exe", sRepairArgs, sStatus, null);
                else
                    RefreshGrids();
            });
            if (p != null)
                m_saRunningStatus[i] = sStatus;
            RefreshGrids();
        }

        /// <summary>
        /// Starts a process without waiting for it; onExit runs on the window's thread when it ends.
        /// </summary>
        /// <returns>null when it could not be started, which a message box says.</returns>
        private Process StartProcess(string sCmd, string sArgs, string sDir, MethodInvoker onExit)
        {
            Process p = HelperClass.CreateProcess(sCmd, sArgs, sDir);
            p.EnableRaisingEvents = true;
            p.SynchronizingObject = this;
            p.Exited += delegate
            {
                p.Dispose();
                onExit();
            };
            try
            {
                p.Start();
                return p;
            }
            catch (Exception ex)
            {
                p.Dispose();
                MessageBox.Show(String.Format(Resources.I_UnableToStartProg2, sCmd, ex.Message), Resources.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }
    }
}
