/*
 * Runs the setup executable. It registers an event-log source when needed, loads the product list
 * and parses the command line, then either performs one silent batch operation or shows the main
 * window. In batch mode the command-line Type and Action select a branch that builds a command
 * line from the chosen product entry and runs it through HelperClass.StartProcess, or computes a
 * status code, then jumps to the shared exit label. State flows through the HelperClass static
 * fields m_EventLog, m_cmdLineInfo and m_piArray, which is indexed by m_cmdLineInfo.ProductIndex.
 * The returned int is the process exit code, which starts at -1 and is set by each branch.
 */
namespace Pelrenor.Setup
{
    using Pelrenor.Setup.Properties;
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Threading;
    using System.Windows.Forms;
    using System.Resources;

    /// <summary>
    /// This class contains the main driver for executing the primary tasks for Setup.exe. 
    /// </summary>
    static class Program
    {
        /// <summary>
        /// This method checks the number of arguments given and executes either a batch mode operation or
        /// GUI Setup. 
        /// </summary>
        /// <param name="args">A string array containing all the arguments.</param>
        /// <returns></returns>
        [STAThread]
        private static int Main(string[] args)
        {
            // -1 remains the result on every path that jumps to exit before assigning ec: a failed
            // parse, a failed process start, missing configuration data, or an unhandled type or
            // action.
            int ec = -1;
            try
            {
                // force any resource string to the current culture
                Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture;

                // get resource strings for event log entries
                if (!EventLog.SourceExists(Resources.EventLog_SourceName))
                {
                    // The first time an application attempts to access the application log, 
                    // an InvalidOperationException is thrown for lack of permissions unless 
                    // it is running with administrator privileges. However, the second time 
                    // the executable makes the same call, this is no longer an issue. For 
                    // this reason, the call to register the source must be placed in its 
                    // own thread.
                    Thread th = new Thread(HelperClass.CreateLoggingSource);
                    // The source name is passed as the thread's start argument, so
                    // CreateLoggingSource must take an object parameter, because Thread.Start with
                    // an argument needs a parameterized start delegate.
                    th.Start(Resources.EventLog_SourceName);
                    // Join blocks until the registration attempt ends, so the source exists, or
                    // has failed to be created, before the log is used below.
                    th.Join();                        
                }
                // Every later WriteEntry uses this source. The general catch handler checks this
                // property and skips logging when an exception was thrown before this line.
                HelperClass.m_EventLog.Source = Resources.EventLog_SourceName;

                // Must run before any code below indexes m_piArray with ProductIndex.
                HelperClass.PopulatePIArray();
                // The parse result is checked only in batch mode; the GUI path continues whether
                // or not parsing succeeded.
                bool res = HelperClass.ParseCmdLineArgs(args, false);
                if (HelperClass.m_cmdLineInfo.BatchMode)
                {
                    if (!res)
                    {
                        // A batch run with arguments that fail to parse ends with exit code -1 and
                        // never reaches the GUI.
                        goto exit;
                    }
                    // process is in batch mode...
                    string cmd = string.Empty;
                    string cmdArgs = string.Empty;
                    string extraCmd = string.Empty;
                    string extraArgs = string.Empty;
                    int exitCode;
                    // Every case below ends in goto exit, so control never falls through to the
                    // GUI code after a batch operation.
                    switch (HelperClass.m_cmdLineInfo.Type)
                    {
                        #region Core Applications
                        case ISMType.ismtInstall:
                            switch (HelperClass.m_cmdLineInfo.Action)
                            {
                                case ISMAction.ismaInstall:
                                    string dir = HelperClass.m_piArray[HelperClass.m_cmdLineInfo.ProductIndex].Path; // start in the check directory
                                    // GetCmdLine fills cmd and cmdArgs from the product entry; the
                                    // msiexec case is recognised by a case-insensitive name match.
                                    HelperClass.GetCmdLine(HelperClass.m_cmdLineInfo.ProductIndex, true, null, 0, out cmd, out cmdArgs);
                                    if (string.Compare(cmd, "msiexec.exe", true) == 0)
                                    {
                                        // most likely, the command line will just be msiexec /qn /i {productcode}
                                        cmdArgs += " /qn";
                                        // The MSIPATCHREMOVE test below splits InstallArgs on
                                        // single spaces and matches each token by prefix, ignoring
                                        // case, so "msipatchremove=..." counts but a token that
                                        // starts with a quote does not.
                                        if (!string.IsNullOrEmpty(HelperClass.m_cmdLineInfo.InstallArgs))
                                        {
                                            // An MSIPATCHREMOVE assignment takes a dedicated path:
                                            // the product's own PatchRemoveArguments are placed
                                            // before the user's arguments.
                                            if (Array.Exists(HelperClass.m_cmdLineInfo.InstallArgs.Split(' '), s => s.StartsWith("MSIPATCHREMOVE=", StringComparison.OrdinalIgnoreCase)))
                                            {
                                                // workaround for Windows Installer-based patches
                                                if (string.Compare(HelperClass.m_piArray[HelperClass.m_cmdLineInfo.ProductIndex].AutoRepairAfterPatchRemove.ToString(),
                                                    AutoRepairAfterPatchRemoveType.@true.ToString(), true) == 0)
                                                {
                                                    // A second msiexec run on the product code is queued
                                                    // only when AutoRepairAfterPatchRemove reads as
                                                    // true, compared by enum name and ignoring case; it
                                                    // runs only after the main command has started
                                                    // successfully.
                                                    extraCmd = cmd; // msiexec.exe
                                                    extraArgs = "/qn /foums " + HelperClass.m_piArray[HelperClass.m_cmdLineInfo.ProductIndex].ProductCode;
                                                }
                                                if (!string.IsNullOrEmpty(HelperClass.m_piArray[HelperClass.m_cmdLineInfo.ProductIndex].PatchRemoveArguments))
                                                {
                                                    // Example: InstallArgs "MSIPATCHREMOVE=X" with
                                                    // PatchRemoveArguments "A=1" gives the GetCmdLine
                                                    // arguments followed by " /qn A=1 MSIPATCHREMOVE=X".
                                                    cmdArgs += " " + HelperClass.m_piArray[HelperClass.m_cmdLineInfo.ProductIndex].PatchRemoveArguments;
                                                }
                                            }
                                            // The user's arguments always come last, after /qn and
                                            // any PatchRemoveArguments.
                                            cmdArgs += " " + HelperClass.m_cmdLineInfo.InstallArgs;
                                        }
                                    }
                                    else
                                    {
                                        // not using MSIEXEC, so most likely a vendor's setup.exe wrapper...
                                        dir = Path.GetDirectoryName(cmd);
                                        if (string.IsNullOrEmpty(HelperClass.m_cmdLineInfo.InstallArgs))
                                        {
                                            // With no user arguments, the wrapper gets the fixed
                                            // switches /s /w /v/qn appended to the arguments from
                                            // GetCmdLine.
                                            cmdArgs += " /s /w /v/qn";
                                        }
                                        else
                                        {
                                            // The user arguments are wrapped in quotes together
                                            // with /qn after /v, so they reach the wrapper as one
                                            // token; for example, InstallArgs "A=1 B=2" appends /s
                                            // /w /v"/qn A=1 B=2".
                                            cmdArgs += " /s /w /v\"/qn " + HelperClass.m_cmdLineInfo.InstallArgs + "\"";
                                        }
                                    }
                                    // dir is the product Path for msiexec but the directory of cmd
                                    // for a wrapper, as set in the branches above. A failed start
                                    // leaves ec at -1.
                                    if (!HelperClass.StartProcess(cmd, cmdArgs, dir, out exitCode))
                                    {
                                        goto exit;
                                    }
                                    // If the follow-up command fails to start, ec also stays -1,
                                    // even though the first command already ran.
                                    if (!string.IsNullOrEmpty(extraCmd) && !string.IsNullOrEmpty(extraArgs))
                                    {
                                        if (!HelperClass.StartProcess(extraCmd, extraArgs, dir, out exitCode))
                                        {
                                            goto exit;
                                        }
                                        ec = 1;
                                        goto exit;
                                    }
                                    // ec becomes 1 whenever the process started; the exitCode from
                                    // StartProcess is not consulted in this branch.
                                    ec = 1;
                                    goto exit;

                                case ISMAction.ismaStatus:
                                    string ver;
                                    // A return of 0 from GetProductInfo is treated as installed,
                                    // with the installed version in ver; any other result falls
                                    // through to ec = 0 below.
                                    if (HelperClass.GetProductInfo(HelperClass.m_cmdLineInfo.ProductIndex, out ver) == 0)
                                    {
                                        // Both strings go through System.Version, so a malformed
                                        // value throws and the general catch handler returns -1.
                                        // Example: installed "1.2" against listed "1.2.0" gives r
                                        // < 0 and exit code 2, because a missing build part
                                        // compares lower than 0.
                                        Version msiV = new Version(ver);
                                        Version xmlV = new Version(HelperClass.m_piArray[HelperClass.m_cmdLineInfo.ProductIndex].Version);
                                        int r = msiV.CompareTo(xmlV);
                                        if (r == 0)
                                        {
                                            ec = 1; // success
                                            goto exit;
                                        }
                                        if (r < 0)
                                        {
                                            ec = 2; // available for update
                                            goto exit;
                                        }
                                        if (r > 0)
                                        {
                                            ec = 3; // newer than what is available
                                            goto exit;
                                        }
                                    }
                                    // Reached when GetProductInfo reports anything other than 0.
                                    ec = 0; // Not Installed
                                    goto exit;

                                case ISMAction.ismaRemove:
                                    // Removal always goes through msiexec with the product code,
                                    // whichever command installs the product; user InstallArgs are
                                    // appended when given.
                                    cmd = "msiexec.exe";
                                    cmdArgs = "/qn /x " + HelperClass.m_piArray[HelperClass.m_cmdLineInfo.ProductIndex].ProductCode;
                                    if (!string.IsNullOrEmpty(HelperClass.m_cmdLineInfo.InstallArgs))
                                        cmdArgs += " " + HelperClass.m_cmdLineInfo.InstallArgs;
                                    if (!HelperClass.StartProcess(cmd, cmdArgs, HelperClass.m_piArray[HelperClass.m_cmdLineInfo.ProductIndex].Path, out exitCode))
                                    {
                                        goto exit;
                                    }
                                    ec = 1;
                                    goto exit;

                                case ISMAction.ismaRepair:
                                    // Repair passes no user arguments, unlike install and remove.
                                    cmd = "msiexec.exe";
                                    cmdArgs = "/qn /fmous " + HelperClass.m_piArray[HelperClass.m_cmdLineInfo.ProductIndex].ProductCode;
                                    if (!HelperClass.StartProcess(cmd, cmdArgs, HelperClass.m_piArray[HelperClass.m_cmdLineInfo.ProductIndex].Path, out exitCode))
                                    {
                                        goto exit;
                                    }
                                    ec = 1;
                                    goto exit;
                            }
                            // Actions other than the four handled above leave ec at -1.
                            goto exit;

                            #endregion

                        #region CA
                        case ISMType.ismtConfigure:
                            switch (HelperClass.m_cmdLineInfo.Action)
                            {
                                case ISMAction.ismaInstall:
                                    // The configurable-app command comes from m_cmdLineInfo.CA
                                    // rather than from the product entry, but ExpandValue below
                                    // still uses the product index.
                                    cmd = HelperClass.m_cmdLineInfo.CA.ConfigurationFile.Name;
                                    if (!string.IsNullOrEmpty(cmd))
                                    {
                                        // ExpandValue rewrites cmd in place, and the existence
                                        // check below tests the rewritten path.
                                        HelperClass.ExpandValue(HelperClass.m_cmdLineInfo.ProductIndex, ref cmd);
                                        if (File.Exists(cmd))
                                        {
                                            // A configurable app without a silent-mode switch is
                                            // not run; it is logged as information and ec stays
                                            // -1.
                                            cmdArgs = HelperClass.m_cmdLineInfo.CA.ConfigurationFile.SilentModeSwitch;
                                            if (string.IsNullOrEmpty(cmdArgs))
                                            {
                                                string emsg = String.Format(Resources.I_MissingSilentModeSwitch, HelperClass.m_cmdLineInfo.ProductName, HelperClass.m_cmdLineInfo.CA.DisplayName);
                                                HelperClass.m_EventLog.WriteEntry(emsg, EventLogEntryType.Information);
                                                goto exit;
                                            }
                                            else
                                            {
                                                if (!string.IsNullOrEmpty(HelperClass.m_cmdLineInfo.CA.ConfigurationFile.Arguments))
                                                    cmdArgs += " " + HelperClass.m_cmdLineInfo.CA.ConfigurationFile.Arguments;
                                                if (!string.IsNullOrEmpty(HelperClass.m_cmdLineInfo.InstallArgs))
                                                    cmdArgs += " " + HelperClass.m_cmdLineInfo.InstallArgs;
                                                // Expansion runs once over the combined string, so
                                                // the user's InstallArgs pass through ExpandValue
                                                // together with the file's switch and arguments.
                                                if (!string.IsNullOrEmpty(cmdArgs))
                                                    HelperClass.ExpandValue(HelperClass.m_cmdLineInfo.ProductIndex, ref cmdArgs);
                                                // The working directory is the folder of the
                                                // expanded executable path.
                                                if (!HelperClass.StartProcess(cmd, cmdArgs, Path.GetDirectoryName(cmd), out exitCode))
                                                {
                                                    goto exit;
                                                }
                                                // An exit code of -2 triggers exactly one retry with
                                                // the same command and arguments. The retry's exit
                                                // code becomes the result, whatever it is, including
                                                // -2 again.
                                                if (-2 == exitCode)
                                                {
                                                    if (!HelperClass.StartProcess(cmd, cmdArgs, Path.GetDirectoryName(cmd), out exitCode))
                                                    {
                                                        goto exit;
                                                    }
                                                    ec = exitCode;
                                                    goto exit;
                                                }
                                                else
                                                {
                                                    // Otherwise the child's exit code is returned
                                                    // unchanged as this program's exit code.
                                                    ec = exitCode;
                                                    goto exit;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // The message reports the expanded path, since that is
                                            // the one that was checked.
                                            string emsg = String.Format(Resources.I_MissingRequiredFile, cmd);
                                            HelperClass.m_EventLog.WriteEntry(emsg, EventLogEntryType.Information);
                                            goto exit;
                                        }
                                    }
                                    else
                                    {
                                        string emsg = String.Format(Resources.I_MissingCAFileInfo, HelperClass.m_cmdLineInfo.ProductName, HelperClass.m_cmdLineInfo.CA.DisplayName);
                                        HelperClass.m_EventLog.WriteEntry(emsg, EventLogEntryType.Information);
                                        goto exit;
                                    }
                                case ISMAction.ismaStatus:
                                    // The status code comes straight from GetInstalledCAStatus.
                                    ec = HelperClass.GetInstalledCAStatus(HelperClass.m_cmdLineInfo.CA);
                                    goto exit;
                            }
                            goto exit;

                        #endregion

                        #region Complementary SW
                        case ISMType.ismtComplementarySoftware:
                            switch (HelperClass.m_cmdLineInfo.Action)
                            {
                                case ISMAction.ismaInstall:
                                    // Complementary software is installed only when its Visible
                                    // setting reads as true by enum name, ignoring case; otherwise
                                    // the disabled message is logged and ec stays -1.
                                    if (string.Compare(HelperClass.m_piArray[HelperClass.m_cmdLineInfo.ProductIndex].ComplementarySoftware.Visible.ToString(),
                                        VisibleType.@true.ToString(), true) == 0)
                                    {
                                        cmd = HelperClass.m_piArray[HelperClass.m_cmdLineInfo.ProductIndex].ComplementarySoftware.ConfigurationFile.Name;
                                        if (!string.IsNullOrEmpty(cmd))
                                        {
                                            cmdArgs = HelperClass.m_piArray[HelperClass.m_cmdLineInfo.ProductIndex].ComplementarySoftware.ConfigurationFile.SilentModeSwitch;
                                            if (string.IsNullOrEmpty(cmdArgs))
                                            {
                                                string emsg = String.Format(Resources.I_MissingSilentModeSwitch2, HelperClass.m_cmdLineInfo.ProductName,
                                                    HelperClass.m_piArray[HelperClass.m_cmdLineInfo.ProductIndex].ComplementarySoftware.DisplayName);
                                                HelperClass.m_EventLog.WriteEntry(emsg, EventLogEntryType.Information);
                                                goto exit;
                                            }
                                            // ConfigurationFile.Arguments is appended without an
                                            // emptiness check, so an empty value leaves the
                                            // arguments ending in a single space.
                                            cmdArgs += " " + HelperClass.m_piArray[HelperClass.m_cmdLineInfo.ProductIndex].ComplementarySoftware.ConfigurationFile.Arguments;
                                            if (!string.IsNullOrEmpty(HelperClass.m_cmdLineInfo.InstallArgs))
                                                cmdArgs += " " + HelperClass.m_cmdLineInfo.InstallArgs;
                                            if (!string.IsNullOrEmpty(cmdArgs))
                                                HelperClass.ExpandValue(HelperClass.m_cmdLineInfo.ProductIndex, ref cmdArgs);
                                            // This runs with the product Path as working
                                            // directory, and unlike configurable apps there is no
                                            // retry on -2.
                                            if (!HelperClass.StartProcess(cmd, cmdArgs, HelperClass.m_piArray[HelperClass.m_cmdLineInfo.ProductIndex].Path, out exitCode))
                                            {
                                                goto exit;
                                            }
                                            // The child's exit code becomes the result.
                                            ec = exitCode;
                                            goto exit;
                                        }
                                        else
                                        {
                                            string emsg = String.Format(Resources.I_MissingComplementarySoftwareFileInfo, HelperClass.m_cmdLineInfo.ProductName,
                                                HelperClass.m_piArray[HelperClass.m_cmdLineInfo.ProductIndex].ComplementarySoftware.DisplayName);
                                            HelperClass.m_EventLog.WriteEntry(emsg, EventLogEntryType.Information);
                                            goto exit;
                                        }
                                    }
                                    else
                                    {
                                        string emsg = String.Format(Resources.I_CS_Disabled, HelperClass.m_cmdLineInfo.ProductName);
                                        HelperClass.m_EventLog.WriteEntry(emsg, EventLogEntryType.Information);
                                        goto exit;
                                    }
                                case ISMAction.ismaStatus:
                                    // The status comes from GetComplementarySoftwareStatus for the
                                    // selected product index.
                                    ec = HelperClass.GetComplementarySoftwareStatus(HelperClass.m_cmdLineInfo.ProductIndex);
                                    goto exit;
                            }
                            goto exit;

                        #endregion

                        // Unknown types exit with -1.
                        default:
                            goto exit;
                    }
                }

                // Default action is GUI-based Install or Modify
                ec = 1;
                
                // launch .NET Framework setup if it is needed
                HelperClass.CheckNLaunchDotNet();

                // Visual styles and the text-rendering default are set before any form is created,
                // because SetCompatibleTextRenderingDefault throws once a window exists.
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                // Run blocks until the main form closes. Control then falls into the exit label,
                // so the GUI path also logs exit code 1 unless an exception occurs.
                Application.Run(new FormMain());
            exit:  
                HelperClass.m_EventLog.WriteEntry(String.Format(Resources.I_ExitCode, ec.ToString()), EventLogEntryType.Information);
            }
            catch (MissingSatelliteAssemblyException ex)
            {
                // This handler writes no event-log entry, and it shows the message box only
                // outside batch mode.
                string emsg = HelperClass.ConcatAllInnerExceptions(ex);
                if (!HelperClass.m_cmdLineInfo.BatchMode)
                    MessageBox.Show(emsg, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                string emsg = HelperClass.ConcatAllInnerExceptions(ex);
                // The stack trace, target method and source are appended without separators after
                // the inner-exception text.
                emsg += ex.StackTrace;
                emsg += ex.TargetSite;
                emsg += ex.Source;
                // Logging is skipped while Source is still empty, which is the case when the
                // exception was thrown before the source was assigned.
                if (!string.IsNullOrEmpty(HelperClass.m_EventLog.Source))
                    HelperClass.m_EventLog.WriteEntry(emsg, EventLogEntryType.Error);
                if (!HelperClass.m_cmdLineInfo.BatchMode)
                    MessageBox.Show(emsg, Resources.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // After an exception, ec keeps whatever it held when the exception was thrown: -1 on
            // most batch paths, or 1 if the GUI had already started.
            return ec;
        }
    }
}
