namespace Pelrenor.Setup.Properties {
    using System;
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Pelrenor.Setup.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string Action {
            get {
                return ResourceManager.GetString("Action", resourceCulture);
            }
        }
        
        internal static string Application {
            get {
                return ResourceManager.GetString("Application", resourceCulture);
            }
        }
        
        internal static string Configure {
            get {
                return ResourceManager.GetString("Configure", resourceCulture);
            }
        }
        
        internal static string E_InstallFolderNotFound {
            get {
                return ResourceManager.GetString("E_InstallFolderNotFound", resourceCulture);
            }
        }
        
        internal static string E_MissingProductInfo {
            get {
                return ResourceManager.GetString("E_MissingProductInfo", resourceCulture);
            }
        }
        
        internal static string E_SetupEXEPathNotFound {
            get {
                return ResourceManager.GetString("E_SetupEXEPathNotFound", resourceCulture);
            }
        }
        
        internal static string EventLog_LogName {
            get {
                return ResourceManager.GetString("EventLog_LogName", resourceCulture);
            }
        }
        
        internal static string EventLog_SourceName {
            get {
                return ResourceManager.GetString("EventLog_SourceName", resourceCulture);
            }
        }
        
        internal static string FormTitle {
            get {
                return ResourceManager.GetString("FormTitle", resourceCulture);
            }
        }
        
        internal static string I_CmdLineUsage {
            get {
                return ResourceManager.GetString("I_CmdLineUsage", resourceCulture);
            }
        }
        
        internal static string I_CS_Disabled {
            get {
                return ResourceManager.GetString("I_CS_Disabled", resourceCulture);
            }
        }
        
        internal static string I_ExitCode {
            get {
                return ResourceManager.GetString("I_ExitCode", resourceCulture);
            }
        }
        
        internal static string I_InvalidCAName {
            get {
                return ResourceManager.GetString("I_InvalidCAName", resourceCulture);
            }
        }
        
        internal static string I_InvalidCmdLineArgOrder {
            get {
                return ResourceManager.GetString("I_InvalidCmdLineArgOrder", resourceCulture);
            }
        }
        
        internal static string I_InvalidDisplayIndex {
            get {
                return ResourceManager.GetString("I_InvalidDisplayIndex", resourceCulture);
            }
        }
        
        internal static string I_InvalidProductName {
            get {
                return ResourceManager.GetString("I_InvalidProductName", resourceCulture);
            }
        }
        
        internal static string I_MissingCAFileInfo {
            get {
                return ResourceManager.GetString("I_MissingCAFileInfo", resourceCulture);
            }
        }
        
        internal static string I_MissingCAName {
            get {
                return ResourceManager.GetString("I_MissingCAName", resourceCulture);
            }
        }
        
        internal static string I_MissingCmdLineOption {
            get {
                return ResourceManager.GetString("I_MissingCmdLineOption", resourceCulture);
            }
        }
        
        internal static string I_MissingComplementarySoftwareFileInfo {
            get {
                return ResourceManager.GetString("I_MissingComplementarySoftwareFileInfo", resourceCulture);
            }
        }
        
        internal static string I_MissingProductName {
            get {
                return ResourceManager.GetString("I_MissingProductName", resourceCulture);
            }
        }


        internal static string I_MissingRequiredArgument {
            get {
                return ResourceManager.GetString("I_MissingRequiredArgument", resourceCulture);
            }
        }
        
        internal static string I_MissingRequiredAttributes {
            get {
                return ResourceManager.GetString("I_MissingRequiredAttributes", resourceCulture);
            }
        }
        
        internal static string I_MissingRequiredFile {
            get {
                return ResourceManager.GetString("I_MissingRequiredFile", resourceCulture);
            }
        }
        
        internal static string I_MissingRequiredFile2 {
            get {
                return ResourceManager.GetString("I_MissingRequiredFile2", resourceCulture);
            }
        }
        
        internal static string I_MissingSilentModeSwitch {
            get {
                return ResourceManager.GetString("I_MissingSilentModeSwitch", resourceCulture);
            }
        }
        
        internal static string I_MissingSilentModeSwitch2 {
            get {
                return ResourceManager.GetString("I_MissingSilentModeSwitch2", resourceCulture);
            }
        }
        
        internal static string I_RegisteredEventSource {
            get {
                return ResourceManager.GetString("I_RegisteredEventSource", resourceCulture);
            }
        }
        
        internal static string I_SWExitCode {
            get {
                return ResourceManager.GetString("I_SWExitCode", resourceCulture);
            }
        }
        
        internal static string I_UnableToDeserialize {
            get {
                return ResourceManager.GetString("I_UnableToDeserialize", resourceCulture);
            }
        }
        
        internal static string I_UnableToFindPID {
            get {
                return ResourceManager.GetString("I_UnableToFindPID", resourceCulture);
            }
        }
        
        internal static string I_UnableToGetRegValue {
            get {
                return ResourceManager.GetString("I_UnableToGetRegValue", resourceCulture);
            }
        }
        
        internal static string I_UnableToStartProg {
            get {
                return ResourceManager.GetString("I_UnableToStartProg", resourceCulture);
            }
        }
        
        internal static string I_UnableToStartProg2 {
            get {
                return ResourceManager.GetString("I_UnableToStartProg2", resourceCulture);
            }
        }
        
        internal static string Install {
            get {
                return ResourceManager.GetString("Install", resourceCulture);
            }
        }
        
        internal static string InstalledSoftware {
            get {
                return ResourceManager.GetString("InstalledSoftware", resourceCulture);
            }
        }
        
        internal static string Maintenance {
            get {
                return ResourceManager.GetString("Maintenance", resourceCulture);
            }
        }
        
        internal static string MessageBoxTitle {
            get {
                return ResourceManager.GetString("MessageBoxTitle", resourceCulture);
            }
        }
        
        internal static string Name {
            get {
                return ResourceManager.GetString("Name", resourceCulture);
            }
        }
        
        internal static string NewSoftware {
            get {
                return ResourceManager.GetString("NewSoftware", resourceCulture);
            }
        }
        
        internal static string Remove {
            get {
                return ResourceManager.GetString("Remove", resourceCulture);
            }
        }
        
        internal static string Status {
            get {
                return ResourceManager.GetString("Status", resourceCulture);
            }
        }
        
        internal static string TTConfigAction {
            get {
                return ResourceManager.GetString("TTConfigAction", resourceCulture);
            }
        }
        
        internal static string TTConfigActionMaintenance {
            get {
                return ResourceManager.GetString("TTConfigActionMaintenance", resourceCulture);
            }
        }
        
        internal static string TTConfigStatusConfigured {
            get {
                return ResourceManager.GetString("TTConfigStatusConfigured", resourceCulture);
            }
        }
        
        internal static string TTConfigStatusConfiguring {
            get {
                return ResourceManager.GetString("TTConfigStatusConfiguring", resourceCulture);
            }
        }
        
        internal static string TTConfigStatusNotConfigured {
            get {
                return ResourceManager.GetString("TTConfigStatusNotConfigured", resourceCulture);
            }
        }
        
        internal static string TTInstallAction {
            get {
                return ResourceManager.GetString("TTInstallAction", resourceCulture);
            }
        }
        
        internal static string TTInstallActionMaintenance {
            get {
                return ResourceManager.GetString("TTInstallActionMaintenance", resourceCulture);
            }
        }
        
        internal static string TTInstallActionUpdate {
            get {
                return ResourceManager.GetString("TTInstallActionUpdate", resourceCulture);
            }
        }
        
        internal static string TTInstallStatusInstalled {
            get {
                return ResourceManager.GetString("TTInstallStatusInstalled", resourceCulture);
            }
        }
        
        internal static string TTInstallStatusInstalling {
            get {
                return ResourceManager.GetString("TTInstallStatusInstalling", resourceCulture);
            }
        }
        
        internal static string TTInstallStatusMaintaining {
            get {
                return ResourceManager.GetString("TTInstallStatusMaintaining", resourceCulture);
            }
        }
        
        internal static string TTInstallStatusNotInstalled {
            get {
                return ResourceManager.GetString("TTInstallStatusNotInstalled", resourceCulture);
            }
        }
        
        internal static string TTInstallStatusRemoving {
            get {
                return ResourceManager.GetString("TTInstallStatusRemoving", resourceCulture);
            }
        }
        
        internal static string TTInstallStatusUpdating {
            get {
                return ResourceManager.GetString("TTInstallStatusUpdating", resourceCulture);
            }
        }
        
        internal static string TTInstallVersion_2BInstalled {
            get {
                return ResourceManager.GetString("TTInstallVersion_2BInstalled", resourceCulture);
            }
        }
        
        internal static string TTInstallVersion_Installed {
            get {
                return ResourceManager.GetString("TTInstallVersion_Installed", resourceCulture);
            }
        }
        
        internal static string TTPatchActionNotRemovable {
            get {
                return ResourceManager.GetString("TTPatchActionNotRemovable", resourceCulture);
            }
        }
        
        internal static string TTSiteSpecAction {
            get {
                return ResourceManager.GetString("TTSiteSpecAction", resourceCulture);
            }
        }
        
        internal static string TTSiteSpecActionMaintenance {
            get {
                return ResourceManager.GetString("TTSiteSpecActionMaintenance", resourceCulture);
            }
        }
        
        internal static string TTSiteSpecSetupStatusInstalled {
            get {
                return ResourceManager.GetString("TTSiteSpecSetupStatusInstalled", resourceCulture);
            }
        }
        
        internal static string TTSiteSpecSetupStatusInstalling {
            get {
                return ResourceManager.GetString("TTSiteSpecSetupStatusInstalling", resourceCulture);
            }
        }
        
        internal static string TTSiteSpecSetupStatusMaintaining {
            get {
                return ResourceManager.GetString("TTSiteSpecSetupStatusMaintaining", resourceCulture);
            }
        }
        
        internal static string TTSiteSpecSetupStatusNotInstalled {
            get {
                return ResourceManager.GetString("TTSiteSpecSetupStatusNotInstalled", resourceCulture);
            }
        }
        
        internal static string TTUpdateAction {
            get {
                return ResourceManager.GetString("TTUpdateAction", resourceCulture);
            }
        }
        
        internal static string Update {
            get {
                return ResourceManager.GetString("Update", resourceCulture);
            }
        }
        
        internal static string Version {
            get {
                return ResourceManager.GetString("Version", resourceCulture);
            }
        }
    }
}
