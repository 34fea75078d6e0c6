/*
 * Runs Setup.exe end to end against a fresh medium and checks its exit codes, the msiexec calls
 * the medium records, the files that scripted tools leave behind and the entries added to the
 * event log. Each test first lays out products, packages and tools through the medium, then starts
 * Setup.exe through Run. Run fixes the first three options in the order that ParseCmdLineArgs
 * demands and appends the rest. LogOf cuts out the entries of a single run, so that a test can
 * find the reason behind an exit code of -1. The last test starts Setup.exe without arguments and
 * closes its window.
 */
namespace Pelrenor.Setup.Tests
{
    using System;
    using System.IO;
    using System.Linq;
    using Xunit;

    /// <summary>
    /// Setup.exe run with arguments, as a user runs it, on a medium with the Windows Installer
    /// stand-in.
    /// </summary>
    public class BatchTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance of the class for each test, so each test gets a medium of its
        /// own, and Dispose removes it afterwards.
        /// </summary>
        private readonly Medium m_medium = Medium.Batch();

        public void Dispose()
        {
            m_medium.Dispose();
        }

        /// <summary>
        /// The name the medium gives the product; tests use it both in expected messages and as the
        /// product's folder under Root.
        /// </summary>
        private string Atlas
        {
            get { return m_medium.Name("Atlas"); }
        }

        /// <summary>
        /// /type, /action and /product come first, so any extra arguments must be /app and then
        /// /args; in another order ParseCmdLineArgs rejects them as out of order.
        /// </summary>
        private int Run(string sType, string sAction, params string[] args)
        {
            return m_medium.Run(new[] { "/type:" + sType, "/action:" + sAction, "/product:" + Atlas }.Concat(args).ToArray());
        }

        /// <summary>
        /// The entries that a run of Setup.exe adds to the event log.
        /// </summary>
        private string LogOf(Action run)
        {
            // The entries are taken as the text past the old length, which holds only while a run
            // appends to the log and never rewrites it.
            int iOld = m_medium.EventLog().Length;
            run();
            return m_medium.EventLog().Substring(iOld);
        }

        [Fact]
        public void InstallRunsThePackageSilentlyWithTheProductsAndTheCallersArguments()
        {
            m_medium.AddProduct("Atlas", "2.0", "Arguments=\"ADDLOCAL=ALL\">");
            // The caller's /args value comes last in the recorded call, after the product's own
            // Arguments and the silent switch.
            Assert.Equal(1, Run("install", "INSTALL", "/args:FOO=1"));
            Assert.Equal(new[] { "/i " + Path.Combine(m_medium.Root, Atlas, "Atlas.msi") + " ADDLOCAL=ALL /qn FOO=1" }, m_medium.MsiexecCalls());
            // Status 1 means the medium's version is the installed one, as GetCmdLine's iStatus
            // counts.
            Assert.Equal(1, Run("Install", "Status"));
        }

        [Fact]
        public void InstallRunsASetupWrapperWithItsSilentSwitches()
        {
            m_medium.AddProduct("Atlas", "2.0");
            // With no package in its folder, GetCmdLine falls back to the folder's setup.exe.
            File.Delete(Path.Combine(m_medium.Root, Atlas, "Atlas.msi"));
            // The script appends each argument it gets on a line of its own to the args file
            // beside it, so the file shows how the arguments were split.
            m_medium.Write(Atlas + "/setup.exe", "#!/bin/sh\nfor a in \"$@\"; do echo \"$a\"; done >> \"$(dirname \"$0\")/args\"\n", true);
            Assert.Equal(1, Run("Install", "Install"));
            Assert.Equal(1, Run("Install", "Install", "/args:A=1 B=2"));
            // The two runs add three lines each: the caller's "A=1 B=2" stays inside the single /v
            // argument instead of becoming arguments of its own.
            Assert.Equal(new[] { "/s", "/w", "/v/qn", "/s", "/w", "/v/qn A=1 B=2" }, File.ReadAllLines(Path.Combine(m_medium.Root, Atlas, "args")));
        }

        [Fact]
        public void InstallWithMsiPatchRemoveRemovesThePatchThenRepairsTheProduct()
        {
            const string sPatch = "{11111111-2222-3333-4444-555555555555}";
            m_medium.AddProduct("Atlas", "2.0", "AutoRepairAfterPatchRemove=\"true\" PatchRemoveArguments=\"REBOOT=ReallySuppress\">");
            m_medium.Install("Atlas", "2.0");
            m_medium.AddPatch("Atlas", sPatch, "Fix", true);
            // MSIPATCHREMOVE comes in through the caller's /args, not through an option of its
            // own.
            Assert.Equal(1, Run("Install", "Install", "/args:FOO=1 MSIPATCHREMOVE=" + sPatch));
            // The second call, a repair with /foums, is expected because the product sets
            // AutoRepairAfterPatchRemove; PatchRemoveArguments comes before the caller's arguments
            // in the first call.
            Assert.Equal(new[] { "/i " + Path.Combine(m_medium.Root, Atlas, "Atlas.msi") + " /qn REBOOT=ReallySuppress FOO=1 MSIPATCHREMOVE=" + sPatch,
                "/qn /foums " + m_medium.ProductCode("Atlas") }, m_medium.MsiexecCalls());
            // msiexec deletes a patch file only when it reads Uninstallable=1, and otherwise ends
            // with 1648, so this holds only if AddPatch was told the patch can be removed.
            Assert.False(File.Exists(Path.Combine(m_medium.Folder, "store", "patches", m_medium.ProductCode("Atlas"), sPatch)));
        }

        [Fact]
        public void StatusComparesTheInstalledVersionWithTheMediums()
        {
            m_medium.AddProduct("Atlas", "2.0");
            // 0 is returned before anything is installed; 2 and 3 then mean an older and a newer
            // installed version.
            Assert.Equal(0, Run("Install", "Status"));
            m_medium.Install("Atlas", "2.0");
            Assert.Equal(1, Run("Install", "Status"));
            m_medium.Install("Atlas", "1.10");
            Assert.Equal(2, Run("Install", "Status"));
            m_medium.Install("Atlas", "2.0.1");
            Assert.Equal(3, Run("Install", "Status"));
        }

        [Fact]
        public void RemoveUninstallsTheProduct()
        {
            m_medium.AddProduct("Atlas", "2.0");
            m_medium.Install("Atlas", "2.0");
            Assert.Equal(1, Run("Install", "Remove", "/args:REBOOT=ReallySuppress"));
            Assert.Equal("/qn /x " + m_medium.ProductCode("Atlas") + " REBOOT=ReallySuppress", m_medium.MsiexecCalls().Last());
            Assert.Equal(0, Run("Install", "Status"));
        }

        [Fact]
        public void RepairReinstallsTheProduct()
        {
            m_medium.AddProduct("Atlas", "2.0");
            m_medium.Install("Atlas", "2.0");
            Assert.Equal(1, Run("Install", "Repair"));
            // Repair is expected to produce a /f call with the product code, which msiexec handles
            // by writing the product's registry values again.
            Assert.Equal("/qn /fmous " + m_medium.ProductCode("Atlas"), m_medium.MsiexecCalls().Last());
        }

        [Fact]
        public void ConfigureRunsTheToolSilentlyInItsFolderAndOnceMoreWhenItAnswersMinus2()
        {
            m_medium.AddProduct("Atlas", "2.0", "><ConfigurableApps>" + m_medium.App("Server", "[INSTALLDIR]\\bin\\tool.exe", "/silent", "/dir:[INSTALLDIR]") + "</ConfigurableApps>");
            m_medium.Install("Atlas", "2.0");
            // The tool ends with 254 the first time it runs and with 7 after that. StartProcess
            // turns 254 into (sbyte)254 = -2, which triggers the second run.
            m_medium.Write(Atlas + "/app/bin/tool.exe", "#!/bin/sh\necho \"$(pwd) $@\" >> runs\n[ $(wc -l < runs) = 1 ] && exit 254\nexit 7\n", true);
            // 7, the exit code of the second run, becomes Setup.exe's result; [INSTALLDIR] in the
            // path and arguments is expanded to the folder that Install wrote to the registry.
            Assert.Equal(7, Run("Configure", "Install", "/app:server", "/args:A=1"));
            string sApp = Path.Combine(m_medium.Root, Atlas, "app");
            // Each line starts with the tool's working folder, so both runs must start in the bin
            // folder that holds the tool.
            Assert.Equal(new[] { sApp + "/bin /silent /dir:" + sApp + " A=1", sApp + "/bin /silent /dir:" + sApp + " A=1" },
                File.ReadAllLines(Path.Combine(sApp, "bin", "runs")));
        }

        [Fact]
        public void ConfigureEndsWithMinus1AndSaysWhyWhenTheToolCannotRunUnattended()
        {
            m_medium.AddProduct("Atlas", "2.0", "><ConfigurableApps>" + m_medium.App("Missing", "[INSTALLDIR]\\bin\\missing.exe", "/silent")
                + m_medium.App("Loud", "[INSTALLDIR]\\bin\\tool.exe", "") + m_medium.App("Nameless", "", "/silent") + "</ConfigurableApps>");
            m_medium.Write(Atlas + "/app/bin/tool.exe", "#!/bin/sh\nexit 0\n", true);
            Assert.Contains("The install folder of " + Atlas + " was not found", LogOf(() => Assert.Equal(-1, Run("Configure", "Install", "/app:Loud"))));
            m_medium.Install("Atlas", "2.0");
            Assert.Contains("missing.exe is missing", LogOf(() => Assert.Equal(-1, Run("Configure", "Install", "/app:Missing"))));
            Assert.Contains("Loud app of " + Atlas + " has no silent mode switch", LogOf(() => Assert.Equal(-1, Run("Configure", "Install", "/app:Loud"))));
            Assert.Contains("Nameless app of " + Atlas + " names no configuration file", LogOf(() => Assert.Equal(-1, Run("Configure", "Install", "/app:Nameless"))));
        }

        [Fact]
        public void ApplicationStatusIsItsRegistryValue()
        {
            m_medium.AddProduct("Atlas", "2.0", "><ConfigurableApps>" + m_medium.App("Server", "[INSTALLDIR]\\bin\\tool.exe", "/silent") + "</ConfigurableApps>");
            m_medium.Install("Atlas", "2.0");
            m_medium.Write(Atlas + "/app/bin/status.msi", m_medium.Package("Status", "1.0", "Registry=" + m_medium.Key("Server") + "|Status|#5\n"));
            m_medium.Write(Atlas + "/app/bin/tool.exe", "#!/bin/sh\nexec msiexec.exe /i status.msi /qn\n", true);
            // With the key still unwritten, GetStatusValue logs the failed read and returns 0.
            Assert.Contains("Unable to read the registry value Status", LogOf(() => Assert.Equal(0, Run("Configure", "Status", "/app:Server"))));
            // The tool execs msiexec, so 0 is msiexec's success code. It resolves status.msi from
            // its own folder and writes Status as the whole number 5, since the package marks the
            // value with #.
            Assert.Equal(0, Run("Configure", "Install", "/app:Server"));
            Assert.Equal(5, Run("Configure", "Status", "/app:Server"));
        }

        [Fact]
        public void SiteSpecificSoftwareRunsItsToolInTheProductsFolder()
        {
            m_medium.AddProduct("Atlas", "2.0", ">" + m_medium.SiteSoftware(true, "site\\setup-site.exe"));
            m_medium.Install("Atlas", "2.0");
            m_medium.Write(Atlas + "/site/setup-site.exe", "#!/bin/sh\necho \"$(pwd) $@\" > ran\nexit 3\n", true);
            // The tool's exit code of 3 is passed through as Setup.exe's result.
            Assert.Equal(3, Run("ComplementarySoftware", "Install", "/args:X=1"));
            string sFolder = Path.Combine(m_medium.Root, Atlas);
            // The working folder is the product folder rather than the tool's own, and the
            // arguments carry an /to: path under it ahead of the caller's X=1.
            Assert.Equal(sFolder + " /quiet /to:" + sFolder + "/app X=1", File.ReadAllText(Path.Combine(sFolder, "ran")).Trim());
        }

        [Fact]
        public void SiteSpecificSoftwareEndsWithMinus1WhenDisabledOrItsToolWillNotStart()
        {
            m_medium.AddProduct("Atlas", "2.0", ">" + m_medium.SiteSoftware(false, "site\\setup-site.exe"));
            m_medium.AddProduct("Borealis", "1.0", ">" + m_medium.SiteSoftware(true, "site\\setup-site.exe"));
            m_medium.Install("Borealis", "1.0");
            Assert.Contains("The site-specific software of " + Atlas + " is not enabled", LogOf(() => Assert.Equal(-1, Run("ComplementarySoftware", "Install"))));
            // Borealis is enabled, but no tool is written for it, so starting the tool fails; Run
            // cannot be used because it always names Atlas.
            Assert.Contains("Unable to start site\\setup-site.exe", LogOf(() =>
                Assert.Equal(-1, m_medium.Run("/type:ComplementarySoftware", "/action:Install", "/product:" + m_medium.Name("Borealis")))));
        }

        [Fact]
        public void SiteSpecificSoftwareStatusIsItsRegistryValue()
        {
            m_medium.AddProduct("Atlas", "2.0", ">" + m_medium.SiteSoftware(true, "site\\setup-site.exe"));
            m_medium.Install("Atlas", "2.0");
            m_medium.Write(Atlas + "/site/site.msi", m_medium.Package("Site", "1.0", "Registry=" + m_medium.Key("Site") + "|Installed|#4\n"));
            m_medium.Write(Atlas + "/site/setup-site.exe", "#!/bin/sh\nexec msiexec.exe /i site/site.msi /qn\n", true);
            Assert.Equal(0, Run("ComplementarySoftware", "Status"));
            Assert.Equal(0, Run("ComplementarySoftware", "Install"));
            Assert.Equal(4, Run("ComplementarySoftware", "Status"));
        }

        [Fact]
        public void ABadCommandLineEndsWithMinus1AndLogsTheErrorWithTheUsage()
        {
            m_medium.AddProduct("Atlas", "2.0", "><ConfigurableApps>" + m_medium.App("Server", "tool.exe", "/s") + "</ConfigurableApps>");
            string sProduct = "/product:" + Atlas;
            // Every case ends in CmdLineError. The /action and /type swap and the repeated /type
            // fail because the option's index is not above the last one seen. "Undefined" matches
            // only the enum member that ParseWord skips, and /bogus:1 matches no option; both of
            // those log the usage alone.
            var cases = new[]
            {
                new { Args = new[] { "/action:Status", "/type:Install", sProduct }, Error = "The option /type:Install is out of order." },
                new { Args = new[] { "/type:Install", "/type:Install", "/action:Status", sProduct }, Error = "The option /type:Install is out of order." },
                new { Args = new[] { "/type:Install", sProduct }, Error = "The option /action is missing." },
                new { Args = new[] { "/type:Install", "/action:", sProduct }, Error = "The option /action: needs a value." },
                new { Args = new[] { "/type:Install", "/action:Status" }, Error = "The option /product is missing." },
                new { Args = new[] { "/type:Install", "/action:Status", "/product:Nothing" }, Error = "There is no product named Nothing on this medium." },
                new { Args = new[] { "/type:Configure", "/action:Status", sProduct }, Error = "The option /app is missing" },
                new { Args = new[] { "/type:Configure", "/action:Status", sProduct, "/app:Client" }, Error = Atlas + " has no application named Client." },
                new { Args = new[] { "/type:Install", "/action:Undefined", sProduct }, Error = "Usage:" },
                new { Args = new[] { "/type:Install", "/action:Status", sProduct, "/bogus:1" }, Error = "Usage:" },
            };
            foreach (var c in cases)
            {
                string sLog = LogOf(() => Assert.Equal(-1, m_medium.Run(c.Args)));
                Assert.Contains(c.Error, sLog);
                Assert.Contains("Usage:", sLog);
                Assert.Contains("exit code -1", sLog);
            }
        }

        [Fact]
        public void FilesThatAreNoCompleteProductAreSkippedAndAMediumWithoutProductsEndsWithMinus1()
        {
            // Files are read in ordinal order (a.xml, b.xml, notes.xml). notes.xml fails to
            // deserialize, a.xml lacks Version, and b.xml's DisplayIndex does not parse, so no
            // product is left.
            m_medium.Write("notes.xml", "<notes />");
            m_medium.Write("a.xml", "<ProductInfo xmlns=\"http://www.pelrenor.com/schemas/Pelrenor.Setup\" Name=\"A\" ProductCode=\"{A}\" Path=\"a\" DisplayIndex=\"1\" />");
            m_medium.Write("b.xml", "<ProductInfo xmlns=\"http://www.pelrenor.com/schemas/Pelrenor.Setup\" Name=\"B\" ProductCode=\"{B}\" Version=\"1.0\" Path=\"b\" DisplayIndex=\"first\" />");
            // With no product read, PopulatePIArray throws before /product:A is ever looked up.
            string sLog = LogOf(() => Assert.Equal(-1, m_medium.Run("/type:Install", "/action:Status", "/product:A")));
            Assert.Contains("notes.xml was skipped: it is not a product information file", sLog);
            Assert.Contains("a.xml was skipped: it lacks one of the attributes", sLog);
            Assert.Contains("b.xml was skipped: its DisplayIndex first is not a whole number", sLog);
            Assert.Contains("No product information file was found in " + m_medium.Root, sLog);
        }

        [Fact]
        public void WithoutArgumentsTheWindowOpensAfterTheDotNetSetupAndClosingItEndsWith1()
        {
            m_medium.AddProduct("Atlas", "2.0");
            m_medium.Write("dotNetFx40_Full_x86_x64.exe", "#!/bin/sh\ntouch \"$(dirname \"$0\")/dotnet-ran\"\n", true);
            // The configuration sets DVDName, which the test expects to appear in the window title
            // it looks for below.
            m_medium.Write("Setup.exe.config", "<configuration><configSections><sectionGroup name=\"applicationSettings\" "
                + "type=\"System.Configuration.ApplicationSettingsGroup, System\"><section name=\"Pelrenor.Setup.Properties.Settings\" "
                + "type=\"System.Configuration.ClientSettingsSection, System\" /></sectionGroup></configSections><applicationSettings>"
                + "<Pelrenor.Setup.Properties.Settings><setting name=\"DVDName\" serializeAs=\"String\"><value>Medium " + m_medium.Id
                + "</value></setting></Pelrenor.Setup.Properties.Settings></applicationSettings></configuration>");
            using (System.Diagnostics.Process setup = m_medium.StartSetup())
            {
                try
                {
                    // Polls every 200 ms for up to 60 seconds until the window is found and
                    // closed.
                    DateTime dtEnd = DateTime.Now.AddSeconds(60);
                    while (!X11.CloseWindow("Medium " + m_medium.Id + " Setup") && DateTime.Now < dtEnd)
                        System.Threading.Thread.Sleep(200);
                    Assert.True(setup.WaitForExit(30000), "the window did not close");
                    Assert.Equal(1, setup.ExitCode);
                }
                finally
                {
                    // Kills Setup.exe when it did not exit, so that a failed test leaves no
                    // process behind.
                    if (!setup.HasExited)
                        setup.Kill();
                }
            }
            Assert.True(File.Exists(Path.Combine(m_medium.Root, "dotnet-ran")));
            Assert.Contains("Setup.exe ended with exit code 1.", m_medium.EventLog());
        }
    }
}
