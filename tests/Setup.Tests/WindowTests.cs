namespace Pelrenor.Setup.Tests
{
    using System;
    using System.Linq;
    using System.Windows.Forms;
    using Xunit;

    /// <summary>
    /// The setup window, opened in this process as Program.Main opens it, on the tests' folder as
    /// the medium, with the Windows Installer stand-in.
    /// </summary>
    public class WindowTests : IDisposable
    {
        private readonly Medium m_medium = Medium.InProcess();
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
            HelperClass.PopulatePIArray();
            Assert.True(HelperClass.ParseCmdLineArgs(new string[0], false));
            m_form = new FormMain();
            m_form.Show();
            Application.DoEvents();
        }

        private DataGridView Grid(string sName)
        {
            return (DataGridView)m_form.Controls.Find("dataGridView" + sName, true).Single();
        }

        /// <summary>
        /// The grid's rows, each as its cells' values joined by "|".
        /// </summary>
        private string[] Rows(string sGrid)
        {
            return Grid(sGrid).Rows.Cast<DataGridViewRow>()
                .Select(r => string.Join("|", r.Cells.Cast<DataGridViewCell>().Select(c => c.Value))).ToArray();
        }

        [Fact]
        public void TheWindowListsTheProductsInTheirGroupsWithVersionAndStatus()
        {
            m_medium.AddProduct("Atlas", "2.0", "ToolTipText=\"Maps\">");
            m_medium.AddProduct("Borealis", "1.5");
            m_medium.AddProduct("Cygnus", "3.0");
            string sBorealis = System.IO.Path.Combine(m_medium.Root, m_medium.Name("Borealis") + ".xml");
            System.IO.File.WriteAllText(sBorealis, System.IO.File.ReadAllText(sBorealis).Replace("DisplayIndex=\"1\"", "DisplayIndex=\"0\""));
            m_medium.Install("Atlas", "1.9");
            m_medium.Install("Borealis", "1.5");
            Open();
            Assert.Equal(new[] { "Borealis|1.5|Installed", "Atlas|1.9|Installed" }, Rows("InstalledSoftware"));
            Assert.Equal(new[] { "Cygnus|3.0|Not installed" }, Rows("NewSoftware"));
            Assert.Equal("Maps", Grid("InstalledSoftware").Rows[1].Cells[0].ToolTipText);
            Assert.Equal("The installed version.", Grid("InstalledSoftware").Rows[1].Cells[1].ToolTipText);
        }
    }
}
