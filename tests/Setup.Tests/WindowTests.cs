/*
 * Drives the setup window inside this test process against a fresh medium for each test, and
 * checks what its grids show and which msiexec.exe calls it makes. Each test first writes
 * ProductInfo files, packages, patches and tools through Medium, then calls Open, which prepares
 * HelperClass's static state and then builds and shows FormMain. Clicks are raised through the
 * grid's protected handler, and WaitForRows pumps the message loop until the grid shows the
 * expected rows. Calls reads the shared msiexec log and keeps only lines that carry this medium's
 * Id.
 */
namespace Pelrenor.Setup.Tests
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Threading;
    using System.Windows.Forms;
    using Xunit;

    /// <summary>
    /// The setup window, opened in this process as Program.Main opens it, on the tests' folder as
    /// the medium, with the Windows Installer stand-in.
    /// </summary>
    public class WindowTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets a new Id, while the store,
        /// registry and event log folder are shared by the whole run.
        /// </summary>
        private readonly Medium m_medium = Medium.InProcess();
        /// <summary>
        /// Stays null until Open runs, so Dispose checks it before disposing.
        /// </summary>
        private FormMain m_form;

        public void Dispose()
        {
            if (m_form != null)
                m_form.Dispose();
            m_medium.Dispose();
        }

        private void Open()
        {
            HelperClass.m_EventLog.Source = "Pelrenor Setup";
            // HelperClass is prepared before FormMain is constructed, and the empty command line
            // must be accepted before the window opens.
            HelperClass.PopulatePIArray();
            Assert.True(HelperClass.ParseCmdLineArgs(new string[0], false));
            m_form = new FormMain();
            m_form.Show();
            // One pass of the message loop handles the messages queued by Show before the test
            // reads the grids.
            Application.DoEvents();
        }

        private DataGridView Grid(string sName)
        {
            // The search includes nested controls; Single throws if no control or more than one
            // control has the name.
            return (DataGridView)m_form.Controls.Find("dataGridView" + sName, true).Single();
        }

        /// <summary>
        /// The grid's rows, each as its cells' values joined by "|".
        /// </summary>
        private string[] Rows(string sGrid)
        {
            // A cell whose Value is null joins as an empty string, so a patch row reads "    Fix
            // 1||||Remove".
            return Grid(sGrid).Rows.Cast<DataGridViewRow>()
                .Select(r => string.Join("|", r.Cells.Cast<DataGridViewCell>().Select(c => c.Value))).ToArray();
        }

        /// <summary>
        /// Clicks a cell's link or button: the grid raises CellContentClick as for a mouse click.
        /// </summary>
        private void Click(string sGrid, int iRow, int iColumn)
        {
            // OnCellContentClick is protected, so reflection calls it directly with no mouse.
            // DataGridViewCellEventArgs takes the column first and the row second, which is why
            // the arguments are swapped here.
            typeof(DataGridView).GetMethod("OnCellContentClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(Grid(sGrid), new object[] { new DataGridViewCellEventArgs(iColumn, iRow) });
        }

        /// <summary>
        /// Runs the window's message loop until the grid has these rows.
        /// </summary>
        private void WaitForRows(string sGrid, params string[] saRows)
        {
            DateTime dtEnd = DateTime.Now.AddSeconds(30);
            // Each pass pumps the message loop so work posted to the window's thread can run, then
            // sleeps 20 ms. After 30 seconds the loop stops, and the assert below reports the rows
            // that differ.
            while (!Rows(sGrid).SequenceEqual(saRows) && DateTime.Now < dtEnd)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            Assert.Equal(saRows, Rows(sGrid));
        }

        private bool Enabled(string sGrid, int iRow, int iColumn)
        {
            DataGridViewCell cell = Grid(sGrid).Rows[iRow].Cells[iColumn];
            // Any other cell type fails the cast and throws InvalidCastException.
            return cell is DataGridViewDisableLinkCell ? ((DataGridViewDisableLinkCell)cell).Enabled : ((DataGridViewDisableButtonCell)cell).Enabled;
        }

        /// <summary>
        /// The msiexec.exe calls for this medium's products.
        /// </summary>
        private string[] Calls()
        {
            // The log is shared with every test of the run. Names use the lowercase Id from the
            // Guid, while ProductCode uses it in uppercase, so both forms are matched.
            return m_medium.MsiexecCalls().Where(s => s.Contains(m_medium.Id) || s.Contains(m_medium.Id.ToUpperInvariant())).ToArray();
        }

        private string Package(string sProduct)
        {
            return Path.Combine(m_medium.Root, m_medium.Name(sProduct), sProduct + ".msi");
        }

        /// <summary>
        /// A tool that records status 1 at the key's value, as the medium's tools do.
        /// </summary>
        private void AddTool(string sPath, string sKey, string sValueName)
        {
            // The script runs msiexec.exe, found through PATH, on its own path plus ".msi", which
            // is the package written on the next line. Writing it as a script gives it mode 755.
            m_medium.Write(sPath, "#!/bin/sh\nexec msiexec.exe /i \"$0.msi\" /qn\n", true);
            // The extra Registry line writes the value #1 at the given key and value name, which
            // the window reads as the status.
            m_medium.Write(sPath + ".msi", m_medium.Package("Tool", "1.0", "Registry=" + sKey + "|" + sValueName + "|#1\n"));
        }

        [Fact]
        public void TheWindowListsTheProductsInTheirGroupsWithVersionAndStatus()
        {
            m_medium.AddProduct("Atlas", "2.0", "ToolTipText=\"Maps\">");
            m_medium.AddProduct("Borealis", "1.5");
            m_medium.AddProduct("Cygnus", "3.0");
            string sBorealis = System.IO.Path.Combine(m_medium.Root, m_medium.Name("Borealis") + ".xml");
            // Setting Borealis's DisplayIndex to 0 makes it the first row of the installed grid,
            // ahead of Atlas at 1.
            System.IO.File.WriteAllText(sBorealis, System.IO.File.ReadAllText(sBorealis).Replace("DisplayIndex=\"1\"", "DisplayIndex=\"0\""));
            // Version 1.9 is installed while the medium holds 2.0, so Atlas gets Update instead of
            // Maintenance.
            m_medium.Install("Atlas", "1.9");
            m_medium.Install("Borealis", "1.5");
            Open();
            Assert.Equal(new[] { "Borealis|1.5|Installed|Maintenance|Remove", "Atlas|1.9|Installed|Update|Remove" }, Rows("InstalledSoftware"));
            Assert.Equal(new[] { "Cygnus|3.0|Not installed|Install" }, Rows("NewSoftware"));
            Assert.Equal("Maps", Grid("InstalledSoftware").Rows[1].Cells[0].ToolTipText);
            Assert.Equal("The installed version.", Grid("InstalledSoftware").Rows[1].Cells[1].ToolTipText);
        }

        [Fact]
        public void InstallingANewProductMovesItToTheInstalledSoftware()
        {
            m_medium.AddProduct("Atlas", "2.0");
            Open();
            // Column 3 holds the Install button.
            Click("NewSoftware", 0, 3);
            Assert.Equal(new[] { "Atlas|2.0|Installing...|Install" }, Rows("NewSoftware"));
            // The button stays disabled while the install runs.
            Assert.False(Enabled("NewSoftware", 0, 3));
            WaitForRows("InstalledSoftware", "Atlas|2.0|Installed|Maintenance|Remove");
            Assert.Empty(Rows("NewSoftware"));
            Assert.Equal(new[] { "/i " + Package("Atlas") }, Calls());
        }

        [Fact]
        public void UpdateInstallsThePackageAndMaintenanceTheInstalledProduct()
        {
            m_medium.AddProduct("Atlas", "2.0");
            m_medium.AddProduct("Borealis", "1.5");
            m_medium.Install("Atlas", "1.9");
            m_medium.Install("Borealis", "1.5");
            Open();
            Assert.Equal("A newer version is on this medium: choose Update.", Grid("InstalledSoftware").Rows[0].Cells[2].ToolTipText);
            Click("InstalledSoftware", 0, 3);
            Click("InstalledSoftware", 1, 3);
            Assert.Equal(new[] { "Atlas|1.9|Updating...|Update|Remove", "Borealis|1.5|Maintaining...|Maintenance|Remove" }, Rows("InstalledSoftware"));
            WaitForRows("InstalledSoftware", "Atlas|2.0|Installed|Maintenance|Remove", "Borealis|1.5|Installed|Maintenance|Remove");
            // Both operations start before either ends, so the log order can vary. Sorting by
            // length puts the product-code call first, ahead of the longer package path.
            Assert.Equal(new[] { "/i " + m_medium.ProductCode("Borealis"), "/i " + Package("Atlas") }, Calls().OrderBy(c => c.Length));
        }

        [Fact]
        public void RemovingAProductMovesItToTheNewSoftware()
        {
            m_medium.AddProduct("Atlas", "2.0");
            m_medium.Install("Atlas", "2.0");
            Open();
            // Column 4 holds the Remove link.
            Click("InstalledSoftware", 0, 4);
            Assert.Equal(new[] { "Atlas|2.0|Removing...|Maintenance|Remove" }, Rows("InstalledSoftware"));
            WaitForRows("NewSoftware", "Atlas|2.0|Not installed|Install");
            // Last picks the remove call, whatever was logged before it.
            Assert.Equal("/x " + m_medium.ProductCode("Atlas"), Calls().Last());
        }

        [Fact]
        public void ConfiguringAnApplicationLeavesItsButtonEnabledOnlyForReconfig()
        {
            m_medium.AddProduct("Atlas", "2.0", "><ConfigurableApps>" + m_medium.App("Server", "[INSTALLDIR]/bin/Server.exe", "/s", "", true)
                + m_medium.App("Client", "[INSTALLDIR]/bin/Client.exe", "/s") + "</ConfigurableApps>");
            // The package writes Root/Name/app as InstallDir under Key(product), the value the
            // ProductInfo maps to INSTALLDIR. So [INSTALLDIR]/bin/Server.exe resolves to this
            // tool.
            AddTool(m_medium.Name("Atlas") + "/app/bin/Server.exe", m_medium.Key("Server"), "Status");
            AddTool(m_medium.Name("Atlas") + "/app/bin/Client.exe", m_medium.Key("Client"), "Status");
            m_medium.Install("Atlas", "2.0");
            Open();
            Assert.Equal(new[] { "Server app|Not configured|Configure", "Client app|Not configured|Configure" }, Rows("Applications"));
            Click("Applications", 0, 2);
            Click("Applications", 1, 2);
            Assert.Equal(new[] { "Server app|Configuring...|Configure", "Client app|Configuring...|Configure" }, Rows("Applications"));
            Assert.False(Enabled("Applications", 0, 2));
            WaitForRows("Applications", "Server app|Configured|Configure", "Client app|Configured|Configure");
            // Server was declared with Reconfig true, so its button becomes enabled again, while
            // Client's stays disabled.
            Assert.True(Enabled("Applications", 0, 2));
            Assert.False(Enabled("Applications", 1, 2));
        }

        [Fact]
        public void SiteSpecificSetupIsShownWhenVisibleAndInstalledFromTheWindow()
        {
            m_medium.AddProduct("Atlas", "2.0", ">" + m_medium.SiteSoftware(true, "site/setup.exe"));
            // Borealis's site setup has Visible false, so the grid shows only Atlas's row.
            m_medium.AddProduct("Borealis", "2.0", ">" + m_medium.SiteSoftware(false, "site/setup.exe"));
            AddTool(m_medium.Name("Atlas") + "/site/setup.exe", m_medium.Key("Site"), "Installed");
            m_medium.Install("Atlas", "2.0");
            m_medium.Install("Borealis", "2.0");
            Open();
            Assert.Equal(new[] { "Site setup|Not installed|Configure" }, Rows("Applications"));
            Click("Applications", 0, 2);
            Assert.Equal(new[] { "Site setup|Installing...|Configure" }, Rows("Applications"));
            WaitForRows("Applications", "Site setup|Installed|Configure");
            // Site setup has no Reconfig, so its button stays disabled once it is installed.
            Assert.False(Enabled("Applications", 0, 2));
        }

        [Fact]
        public void RemovingAPatchRepairsTheProductAfterwardAndAPatchThatCannotBeRemovedHasNoLink()
        {
            const string sFix1 = "{00000001-0000-0000-0000-000000000000}";
            const string sFix2 = "{00000002-0000-0000-0000-000000000000}";
            m_medium.AddProduct("Atlas", "2.0", "AutoRepairAfterPatchRemove=\"true\" PatchRemoveArguments=\"REBOOT=ReallySuppress\">");
            m_medium.Install("Atlas", "2.0");
            m_medium.AddPatch("Atlas", sFix1, "Fix 1", true);
            m_medium.AddPatch("Atlas", sFix2, "Fix 2", false);
            Open();
            // Patch rows follow their product and are indented by four spaces.
            Assert.Equal(new[] { "Atlas|2.0|Installed|Maintenance|Remove", "    Fix 1||||Remove", "    Fix 2||||Remove" }, Rows("InstalledSoftware"));
            Assert.False(Enabled("InstalledSoftware", 2, 4));
            Assert.Equal("This patch cannot be removed.", Grid("InstalledSoftware").Rows[2].Cells[4].ToolTipText);
            // Fix 2 cannot be removed and its link is disabled, so this click must produce no
            // msiexec call; the expected Calls below contain none for Fix 2.
            Click("InstalledSoftware", 2, 4);
            Click("InstalledSoftware", 1, 4);
            WaitForRows("InstalledSoftware", "Atlas|2.0|Installed|Maintenance|Remove", "    Fix 2||||Remove");
            string sCode = m_medium.ProductCode("Atlas");
            // PatchRemoveArguments is appended to the patch removal, and
            // AutoRepairAfterPatchRemove adds the /foums repair afterward.
            Assert.Equal(new[] { "/i " + sCode + " MSIPATCHREMOVE=" + sFix1 + " REBOOT=ReallySuppress", "/foums " + sCode }, Calls());
        }
    }
}
