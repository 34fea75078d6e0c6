namespace Pelrenor.Setup
{
    using Microsoft.Win32;
    using Pelrenor.Setup.Properties;
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Text;
    using System.Windows.Forms;
    using System.Xml.Serialization;

    /// <summary>
    /// Holds the state that the batch jobs and the setup window share: the event log, the parsed
    /// command line and the products on the medium, and the helpers that run their installers and
    /// read their status.
    /// </summary>
    public static class HelperClass
    {
        /// <summary>
        /// Every entry Setup.exe writes goes here. Main sets the Source once it is registered.
        /// </summary>
        public static EventLog m_EventLog = new EventLog(Resources.EventLog_LogName);

        /// <summary>
        /// The parsed command line; its defaults stand until ParseCmdLineArgs runs. Batch mode is
        /// known before, so that an error while the products are read shows no message box to an
        /// unattended run.
        /// </summary>
        public static CmdLineInfo m_cmdLineInfo = new CmdLineInfo() { BatchMode = Environment.GetCommandLineArgs().Length > 1 };

        /// <summary>
        /// The products on the medium, in DisplayIndex order.
        /// </summary>
        public static ProductInfo[] m_piArray = new ProductInfo[0];

        /// <summary>
        /// The root of the medium: the folder that holds Setup.exe.
        /// </summary>
        private static string m_sRootPath = string.Empty;

        /// <summary>
        /// The command-line options, in the order in which they must come.
        /// </summary>
        private static readonly string[] m_saOptions = { "/type:", "/action:", "/product:", "/app:", "/args:" };

        [DllImport("msi.dll", CharSet = CharSet.Auto)]
        private static extern uint MsiGetProductInfo(string szProduct, string szProperty, StringBuilder lpValueBuf, ref int pcchValueBuf);

        /// <summary>
        /// Thread start: registers the event source in the setup's log.
        /// </summary>
        /// <param name="sourceName">The name of the event source, a string.</param>
        public static void CreateLoggingSource(object sourceName)
        {
            try
            {
                EventLog.CreateEventSource((string)sourceName, Resources.EventLog_LogName);
                EventLog.WriteEntry((string)sourceName, String.Format(Resources.I_RegisteredEventSource, sourceName), EventLogEntryType.Information);
            }
            catch (Exception)
            {
                // Without the rights to register a source, the source is registered on a later
                // run; an exception must not end the process from this thread.
            }
        }

        /// <summary>
        /// Reads every ProductInfo file in the root of the medium into m_piArray. A file that is
        /// not a complete ProductInfo is logged and left out.
        /// </summary>
        public static void PopulatePIArray()
        {
            m_sRootPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            if (string.IsNullOrEmpty(m_sRootPath) || !Directory.Exists(m_sRootPath))
                throw new Exception(Resources.E_SetupEXEPathNotFound);

            XmlSerializer xs = new XmlSerializer(typeof(ProductInfo));
            List<ProductInfo> piList = new List<ProductInfo>();
            string[] saFiles = Directory.GetFiles(m_sRootPath, "*.xml");
            Array.Sort(saFiles, StringComparer.Ordinal);
            foreach (string sFile in saFiles)
            {
                ProductInfo pi;
                try
                {
                    using (FileStream fs = File.OpenRead(sFile))
                    {
                        pi = (ProductInfo)xs.Deserialize(fs);
                    }
                }
                catch (Exception ex)
                {
                    m_EventLog.WriteEntry(String.Format(Resources.I_UnableToDeserialize, sFile, ConcatAllInnerExceptions(ex)), EventLogEntryType.Information);
                    continue;
                }
                if (string.IsNullOrEmpty(pi.Name) || string.IsNullOrEmpty(pi.ProductCode) || string.IsNullOrEmpty(pi.Version)
                    || string.IsNullOrEmpty(pi.Path) || string.IsNullOrEmpty(pi.DisplayIndex))
                {
                    m_EventLog.WriteEntry(String.Format(Resources.I_MissingRequiredAttributes, sFile), EventLogEntryType.Information);
                    continue;
                }
                int iDisplayIndex;
                if (!int.TryParse(pi.DisplayIndex, out iDisplayIndex))
                {
                    m_EventLog.WriteEntry(String.Format(Resources.I_InvalidDisplayIndex, sFile, pi.DisplayIndex), EventLogEntryType.Information);
                    continue;
                }
                // Path is relative to the root of the medium
                pi.Path = Path.GetFullPath(Path.Combine(m_sRootPath, pi.Path));
                piList.Add(pi);
            }
            if (piList.Count == 0)
                throw new Exception(String.Format(Resources.E_MissingProductInfo, m_sRootPath));
            // a stable sort: products of the same DisplayIndex keep the order of their file names
            m_piArray = piList.OrderBy(pi => int.Parse(pi.DisplayIndex)).ToArray();
        }

        /// <summary>
        /// Parses the command line into m_cmdLineInfo. Any argument at all means batch mode.
        /// </summary>
        /// <param name="args">The arguments of Setup.exe.</param>
        /// <param name="bShowErrors">Also shows an error in a message box.</param>
        /// <returns>false after an error, which is written to the event log with the usage.</returns>
        public static bool ParseCmdLineArgs(string[] args, bool bShowErrors)
        {
            m_cmdLineInfo = new CmdLineInfo();
            m_cmdLineInfo.Count = args.Length;
            m_cmdLineInfo.BatchMode = args.Length > 0;
            if (!m_cmdLineInfo.BatchMode)
                return true;

            string[] saValues = new string[m_saOptions.Length];
            int iLastOption = -1;
            foreach (string sArg in args)
            {
                int iOption = Array.FindIndex(m_saOptions, s => sArg.StartsWith(s, StringComparison.OrdinalIgnoreCase));
                if (iOption < 0)
                    return CmdLineError(string.Empty, bShowErrors);
                if (iOption <= iLastOption)
                    return CmdLineError(String.Format(Resources.I_InvalidCmdLineArgOrder, sArg), bShowErrors);
                saValues[iOption] = sArg.Substring(m_saOptions[iOption].Length);
                if (saValues[iOption].Length == 0)
                    return CmdLineError(String.Format(Resources.I_MissingRequiredArgument, sArg), bShowErrors);
                iLastOption = iOption;
            }

            if (saValues[0] == null || saValues[1] == null)
                return CmdLineError(String.Format(Resources.I_MissingCmdLineOption, saValues[0] == null ? "/type" : "/action"), bShowErrors);
            ISMType type;
            ISMAction action;
            if (!ParseWord("ismt", saValues[0], out type) || !ParseWord("isma", saValues[1], out action))
                return CmdLineError(string.Empty, bShowErrors);
            m_cmdLineInfo.Type = type;
            m_cmdLineInfo.Action = action;

            if (saValues[2] == null)
                return CmdLineError(Resources.I_MissingProductName, bShowErrors);
            m_cmdLineInfo.ProductIndex = Array.FindIndex(m_piArray, pi => string.Compare(pi.Name, saValues[2], true) == 0);
            if (m_cmdLineInfo.ProductIndex < 0)
                return CmdLineError(String.Format(Resources.I_InvalidProductName, saValues[2]), bShowErrors);
            ProductInfo piProduct = m_piArray[m_cmdLineInfo.ProductIndex];
            m_cmdLineInfo.ProductName = piProduct.Name;

            if (saValues[3] != null)
            {
                foreach (ConfigurableApp ca in piProduct.ConfigurableApps)
                {
                    if (string.Compare(ca.Name, saValues[3], true) == 0)
                        m_cmdLineInfo.CA = ca;
                }
                if (m_cmdLineInfo.CA == null)
                    return CmdLineError(String.Format(Resources.I_InvalidCAName, piProduct.Name, saValues[3]), bShowErrors);
            }
            else if (type == ISMType.ismtConfigure)
            {
                return CmdLineError(Resources.I_MissingCAName, bShowErrors);
            }

            m_cmdLineInfo.InstallArgs = saValues[4] ?? string.Empty;
            return true;
        }

        /// <summary>
        /// Finds the member of an ISMType or ISMAction whose name is the prefix and the word. The
        /// undefined first member is no word of the command line.
        /// </summary>
        private static bool ParseWord<T>(string sPrefix, string sWord, out T value)
        {
            foreach (T t in Enum.GetValues(typeof(T)))
            {
                if (!t.Equals(default(T)) && string.Compare(t.ToString(), sPrefix + sWord, true) == 0)
                {
                    value = t;
                    return true;
                }
            }
            value = default(T);
            return false;
        }

        /// <summary>
        /// Reports a command-line error with the usage, and returns false.
        /// </summary>
        private static bool CmdLineError(string sError, bool bShowErrors)
        {
            string sMessage = (sError + Environment.NewLine + Environment.NewLine + Resources.I_CmdLineUsage).Trim();
            m_EventLog.WriteEntry(sMessage, EventLogEntryType.Error);
            if (bShowErrors)
                MessageBox.Show(sMessage, Resources.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            return false;
        }

        /// <summary>
        /// Gives the command that installs, maintains or removes a product.
        /// </summary>
        /// <param name="iProductIndex">The product's index in m_piArray.</param>
        /// <param name="bInstall">false for the removal of the product.</param>
        /// <param name="sPatchCode">A patch of the installed product to remove, or null.</param>
        /// <param name="iStatus">0 not installed, 1 same, 2 older, 3 newer version installed.</param>
        /// <param name="cmd">The program to start.</param>
        /// <param name="args">Its arguments.</param>
        public static void GetCmdLine(int iProductIndex, bool bInstall, string sPatchCode, int iStatus, out string cmd, out string args)
        {
            ProductInfo pi = m_piArray[iProductIndex];
            cmd = "msiexec.exe";
            if (!bInstall)
            {
                args = "/x " + pi.ProductCode;
                return;
            }
            if (iStatus == 1 || iStatus == 3)
            {
                // maintenance of the installed product
                args = "/i " + pi.ProductCode;
                if (!string.IsNullOrEmpty(sPatchCode))
                {
                    args += " MSIPATCHREMOVE=" + sPatchCode;
                    if (!string.IsNullOrEmpty(pi.PatchRemoveArguments))
                        args += " " + pi.PatchRemoveArguments;
                }
                return;
            }
            // the installer on the medium: its package, else the vendor's setup wrapper
            string[] saPackages = Directory.GetFiles(pi.Path, "*.msi");
            Array.Sort(saPackages, StringComparer.Ordinal);
            if (saPackages.Length > 0)
            {
                args = "/i \"" + saPackages[0] + "\"";
            }
            else
            {
                cmd = Path.Combine(pi.Path, "setup.exe");
                args = string.Empty;
            }
            if (!string.IsNullOrEmpty(pi.Arguments))
                args += " " + pi.Arguments;
        }

        /// <summary>
        /// Makes a process that starts cmd with args in the folder dir; a relative cmd that dir
        /// holds is taken from there.
        /// </summary>
        public static Process CreateProcess(string cmd, string args, string dir)
        {
            Process p = new Process();
            string sLocalCmd = Path.Combine(dir, cmd);
            p.StartInfo.FileName = File.Exists(sLocalCmd) ? sLocalCmd : cmd;
            p.StartInfo.Arguments = args;
            p.StartInfo.WorkingDirectory = dir;
            p.StartInfo.UseShellExecute = false;
            return p;
        }

        /// <summary>
        /// Starts cmd with args in the folder dir and waits for it.
        /// </summary>
        /// <returns>false when it could not be started.</returns>
        public static bool StartProcess(string cmd, string args, string dir, out int exitCode)
        {
            exitCode = -1;
            try
            {
                using (Process p = CreateProcess(cmd, args, dir))
                {
                    p.Start();
                    p.WaitForExit();
                    exitCode = p.ExitCode;
                }
            }
            catch (Exception ex)
            {
                m_EventLog.WriteEntry(String.Format(Resources.I_UnableToStartProg, cmd, args, ex.Message), EventLogEntryType.Information);
                return false;
            }
            // Unix keeps only the low byte of an exit code: a tool's -2 arrives as 254
            if (Environment.OSVersion.Platform == PlatformID.Unix)
                exitCode = (sbyte)exitCode;
            m_EventLog.WriteEntry(String.Format(Resources.I_SWExitCode, cmd, args, exitCode), EventLogEntryType.Information);
            return true;
        }

        /// <summary>
        /// Asks Windows Installer for the installed version of a product.
        /// </summary>
        /// <returns>0 when the product is installed; version then holds its version.</returns>
        public static uint GetProductInfo(int iProductIndex, out string version)
        {
            int iLength = 64;
            StringBuilder sbVersion = new StringBuilder(iLength);
            uint uResult = MsiGetProductInfo(m_piArray[iProductIndex].ProductCode, "VersionString", sbVersion, ref iLength);
            version = sbVersion.ToString();
            return uResult;
        }

        /// <summary>
        /// Replaces [INSTALLDIR] in value with the product's install folder from the registry.
        /// </summary>
        public static void ExpandValue(int iProductIndex, ref string value)
        {
            const string sInstallDir = "[INSTALLDIR]";
            if (!value.Contains(sInstallDir))
                return;
            ProductInfo pi = m_piArray[iProductIndex];
            object oFolder = GetRegistryValue(pi.SetupInfoLocation.KeyName, pi.SetupInfoLocation.INSTALLDIR);
            if (oFolder == null)
                throw new Exception(String.Format(Resources.E_InstallFolderNotFound, pi.Name, pi.SetupInfoLocation.KeyName, pi.SetupInfoLocation.INSTALLDIR));
            value = value.Replace(sInstallDir, oFolder.ToString());
        }

        /// <summary>
        /// The status value of a configurable application; 0 when it is missing.
        /// </summary>
        public static int GetInstalledCAStatus(ConfigurableApp ca)
        {
            return GetStatusValue(ca.StatusLocation);
        }

        /// <summary>
        /// The status value of a product's site-specific software; 0 when it is missing.
        /// </summary>
        public static int GetComplementarySoftwareStatus(int iProductIndex)
        {
            return GetStatusValue(m_piArray[iProductIndex].ComplementarySoftware.StatusLocation);
        }

        /// <summary>
        /// The whole-number registry value at a status location; 0 when it is missing.
        /// </summary>
        private static int GetStatusValue(StatusLocationType sl)
        {
            int iStatus;
            object oValue = GetRegistryValue(sl.KeyName, sl.ValueName);
            if (oValue != null && int.TryParse(oValue.ToString(), out iStatus))
                return iStatus;
            m_EventLog.WriteEntry(String.Format(Resources.I_UnableToGetRegValue, sl.KeyName, sl.ValueName), EventLogEntryType.Information);
            return 0;
        }

        /// <summary>
        /// Reads a value of a key given by its full name, such as HKEY_LOCAL_MACHINE\SOFTWARE\Vendor.
        /// </summary>
        /// <returns>null when the key or the value is missing.</returns>
        private static object GetRegistryValue(string sKeyName, string sValueName)
        {
            // The key is opened and closed for each read: a key that stays open, as one that
            // Registry.GetValue opens does under Mono, keeps its values and misses what another
            // process writes later.
            string[] saKey = (sKeyName ?? string.Empty).Split(new char[] { '\\' }, 2);
            RegistryHive hive;
            if (saKey.Length < 2 || !Enum.TryParse(saKey[0].Replace("HKEY_", "").Replace("_", ""), true, out hive))
                return null;
            using (RegistryKey key = RegistryKey.OpenBaseKey(hive, RegistryView.Default).OpenSubKey(saKey[1]))
            {
                return key == null ? null : key.GetValue(sValueName);
            }
        }

        /// <summary>
        /// Runs the .NET Framework 4 setup from the medium when the registry shows no .NET
        /// Framework 4, and waits for it.
        /// </summary>
        public static void CheckNLaunchDotNet()
        {
            Settings settings = Settings.Default;
            object oInstall = GetRegistryValue(settings.DotNetRegistryKeyName, settings.DotNetRegistryIntallValueName);
            object oVersion = GetRegistryValue(settings.DotNetRegistryKeyName, settings.DotNetRegistryVersionValueName);
            Version version;
            if (oInstall != null && oInstall.ToString() == settings.DotNetRegistryInstallData && oVersion != null
                && Version.TryParse(oVersion.ToString(), out version) && version >= new Version(settings.DotNetRegistryVersionData))
                return;
            string sSetup = Path.Combine(m_sRootPath, settings.DotNetSetupName);
            if (!File.Exists(sSetup))
            {
                MessageBox.Show(String.Format(Resources.I_MissingRequiredFile2, sSetup), Resources.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            int iExitCode;
            StartProcess(sSetup, string.Empty, m_sRootPath, out iExitCode);
        }

        /// <summary>
        /// The messages of an exception and of all its inner exceptions, a line each.
        /// </summary>
        public static string ConcatAllInnerExceptions(Exception ex)
        {
            StringBuilder sb = new StringBuilder();
            for (Exception e = ex; e != null; e = e.InnerException)
                sb.AppendLine(e.Message);
            return sb.ToString();
        }
    }
}
