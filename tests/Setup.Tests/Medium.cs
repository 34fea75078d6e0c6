namespace Pelrenor.Setup.Tests
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Runtime.InteropServices;
    using Xunit;

    /// <summary>
    /// A medium with Setup.exe in its root, and beside it the store, registry and event log of the
    /// Windows Installer stand-in. A batch medium lies in a folder of its own and is run as a
    /// process; the in-process medium is the tests' folder, which holds the Setup.exe that the
    /// window tests load.
    /// </summary>
    internal sealed class Medium : IDisposable
    {
        /// <summary>
        /// The tests' folder: Setup.exe, msiexec.exe and libmsi.so.
        /// </summary>
        public static readonly string BinPath = Path.GetDirectoryName(typeof(Medium).Assembly.Location);

        private static readonly string m_sTempPath = Path.Combine(Path.GetTempPath(), "setup-tests");

        // the in-process medium's store, registry and event log serve the whole test run
        private static readonly string m_sProcessFolder = Path.Combine(m_sTempPath, "process-" + Process.GetCurrentProcess().Id);

        public readonly string Folder;
        public readonly string Root;

        /// <summary>
        /// Keeps the names of the products and the registry keys of this medium apart from others'.
        /// </summary>
        public readonly string Id = Guid.NewGuid().ToString("N").Substring(0, 8);

        private readonly List<string> m_createdList = new List<string>();

        private Medium(string sFolder, string sRoot)
        {
            Folder = sFolder;
            Root = sRoot;
            Directory.CreateDirectory(Folder);
            Directory.CreateDirectory(Root);
        }

        /// <summary>
        /// A medium in a folder of its own, with a copy of Setup.exe.
        /// </summary>
        public static Medium Batch()
        {
            string sFolder = Path.Combine(m_sTempPath, Guid.NewGuid().ToString("N"));
            Medium medium = new Medium(sFolder, Path.Combine(sFolder, "medium"));
            File.Copy(Path.Combine(BinPath, "Setup.exe"), Path.Combine(medium.Root, "Setup.exe"));
            return medium;
        }

        /// <summary>
        /// The tests' folder as a medium; this process takes the stand-in's variables.
        /// </summary>
        public static Medium InProcess()
        {
            Medium medium = new Medium(m_sProcessFolder, BinPath);
            foreach (KeyValuePair<string, string> kv in medium.Variables())
                Environment.SetEnvironmentVariable(kv.Key, kv.Value);
            return medium;
        }

        private Dictionary<string, string> Variables()
        {
            string sPath = Environment.GetEnvironmentVariable("PATH");
            return new Dictionary<string, string>
            {
                { "MSI_STORE", Path.Combine(Folder, "store") },
                { "MONO_REGISTRY_PATH", Path.Combine(Folder, "registry") },
                { "MONO_EVENTLOG_TYPE", "local:" + Path.Combine(Folder, "eventlog") },
                { "MONO_IOMAP", "all" },
                { "PATH", sPath.StartsWith(BinPath + ":") ? sPath : BinPath + ":" + sPath },
                { "LD_LIBRARY_PATH", BinPath },
            };
        }

        public void Dispose()
        {
            foreach (string sPath in m_createdList)
            {
                if (Directory.Exists(sPath))
                    Directory.Delete(sPath, true);
                File.Delete(sPath);
            }
            if (Folder != m_sProcessFolder && Directory.Exists(Folder))
                Directory.Delete(Folder, true);
        }

        /// <summary>
        /// Writes a file under the root of the medium, with the run bit for a script.
        /// </summary>
        public string Write(string sRelativePath, string sText, bool bScript = false)
        {
            string sPath = Path.Combine(Root, sRelativePath);
            string sTop = Path.Combine(Root, sRelativePath.Split('/')[0]);
            if (!m_createdList.Contains(sTop))
                m_createdList.Add(sTop);
            Directory.CreateDirectory(Path.GetDirectoryName(sPath));
            File.WriteAllText(sPath, sText);
            if (bScript)
                Assert.Equal(0, chmod(sPath, Convert.ToInt32("755", 8)));
            return sPath;
        }

        [DllImport("libc", SetLastError = true)]
        private static extern int chmod(string sPath, int iMode);

        /// <summary>
        /// The product's name on this medium: the name of its file and folder.
        /// </summary>
        public string Name(string sProduct)
        {
            return sProduct + Id;
        }

        public string ProductCode(string sProduct)
        {
            return "{" + Id.ToUpperInvariant() + "-0000-0000-0000-" + sProduct.GetHashCode().ToString("X12") + "}";
        }

        /// <summary>
        /// A registry key of this medium, under HKEY_LOCAL_MACHINE.
        /// </summary>
        public string Key(string sName)
        {
            return @"HKEY_LOCAL_MACHINE\SOFTWARE\Tests\" + Id + @"\" + sName;
        }

        /// <summary>
        /// Writes a ProductInfo file and, in the product's folder, a stand-in package that records
        /// the install folder "app" in that folder. sXml holds more attributes, then ">" and elements.
        /// </summary>
        public void AddProduct(string sProduct, string sVersion, string sXml = ">")
        {
            Write(Name(sProduct) + ".xml", "<ProductInfo xmlns=\"http://www.pelrenor.com/schemas/Pelrenor.Setup\" Name=\"" + Name(sProduct)
                + "\" DisplayName=\"" + sProduct + "\" ProductCode=\"" + ProductCode(sProduct) + "\" Version=\"" + sVersion
                + "\" Path=\"" + Name(sProduct) + "\" DisplayIndex=\"1\" " + sXml + "<SetupInfoLocation KeyName=\"" + Key(sProduct)
                + "\"><INSTALLDIR>InstallDir</INSTALLDIR></SetupInfoLocation></ProductInfo>");
            Write(Name(sProduct) + "/" + sProduct + ".msi", Package(sProduct, sVersion));
        }

        /// <summary>
        /// A ConfigurableApp element; its status is the value Status at Key(sName).
        /// </summary>
        public string App(string sName, string sFile, string sSilentModeSwitch, string sArguments = "", bool bReconfig = false)
        {
            return "<ConfigurableApp Name=\"" + sName + "\" DisplayName=\"" + sName + " app\" Reconfig=\"" + (bReconfig ? "true" : "false") + "\">"
                + "<StatusLocation Type=\"Registry\" KeyName=\"" + Key(sName) + "\" ValueName=\"Status\" />"
                + "<ConfigurationFile Name=\"" + sFile + "\" Arguments=\"" + sArguments + "\" SilentModeSwitch=\"" + sSilentModeSwitch + "\" /></ConfigurableApp>";
        }

        /// <summary>
        /// A ComplementarySoftware element; its status is the value Installed at Key("Site").
        /// </summary>
        public string SiteSoftware(bool bVisible, string sFile)
        {
            return "<ComplementarySoftware DisplayName=\"Site setup\" Visible=\"" + (bVisible ? "true" : "false") + "\">"
                + "<ConfigurationFile Name=\"" + sFile + "\" Arguments=\"/to:[INSTALLDIR]\" SilentModeSwitch=\"/quiet\" />"
                + "<StatusLocation Type=\"Registry\" KeyName=\"" + Key("Site") + "\" ValueName=\"Installed\" /></ComplementarySoftware>";
        }

        public string Package(string sProduct, string sVersion, string sRegistry = "")
        {
            return "ProductCode=" + ProductCode(sProduct) + "\nProductVersion=" + sVersion + "\nRegistry=" + Key(sProduct)
                + "|InstallDir|" + Path.Combine(Root, Name(sProduct), "app") + "\n" + sRegistry;
        }

        /// <summary>
        /// Installs a version of a product, as if an earlier medium had.
        /// </summary>
        public void Install(string sProduct, string sVersion)
        {
            string sPackage = Path.Combine(Folder, sProduct + "-" + sVersion + ".msi");
            File.WriteAllText(sPackage, Package(sProduct, sVersion));
            Assert.Equal(0, Wait(Start(Path.Combine(BinPath, "MsiexecStandIn.exe"), "/i", sPackage)));
        }

        /// <summary>
        /// Writes a patch of a product into the store.
        /// </summary>
        public void AddPatch(string sProduct, string sPatchCode, string sDisplayName, bool bUninstallable)
        {
            string sFolder = Path.Combine(Folder, "store", "patches", ProductCode(sProduct));
            Directory.CreateDirectory(sFolder);
            File.WriteAllText(Path.Combine(sFolder, sPatchCode), "DisplayName=" + sDisplayName + "\nUninstallable=" + (bUninstallable ? 1 : 0) + "\n");
        }

        /// <summary>
        /// Starts Setup.exe with these arguments, as a user does.
        /// </summary>
        public Process StartSetup(params string[] args)
        {
            return Start(Path.Combine(Root, "Setup.exe"), args);
        }

        /// <summary>
        /// Runs Setup.exe and gives its exit code as Setup.exe returned it (-1, not 255).
        /// </summary>
        public int Run(params string[] args)
        {
            return (sbyte)Wait(StartSetup(args));
        }

        private Process Start(string sProgram, params string[] args)
        {
            ProcessStartInfo psi = new ProcessStartInfo("mono", string.Join(" ", new[] { sProgram }.Concat(args).Select(s => "\"" + s + "\"")));
            psi.UseShellExecute = false;
            foreach (KeyValuePair<string, string> kv in Variables())
                psi.EnvironmentVariables[kv.Key] = kv.Value;
            return Process.Start(psi);
        }

        public static int Wait(Process p)
        {
            using (p)
            {
                Assert.True(p.WaitForExit(60000), "the process did not end");
                return p.ExitCode;
            }
        }

        /// <summary>
        /// The event log entries that Setup.exe wrote, oldest first.
        /// </summary>
        public string EventLog()
        {
            string sLog = Path.Combine(Folder, "eventlog", "Application");
            if (!Directory.Exists(sLog))
                return string.Empty;
            return string.Join("\n", Directory.GetFiles(sLog).OrderBy(s => int.Parse(Path.GetFileNameWithoutExtension(s))).Select(File.ReadAllText));
        }

        /// <summary>
        /// The calls of msiexec.exe, a line each.
        /// </summary>
        public string[] MsiexecCalls()
        {
            string sLog = Path.Combine(Folder, "store", "msiexec.log");
            return File.Exists(sLog) ? File.ReadAllLines(sLog) : new string[0];
        }
    }
}
