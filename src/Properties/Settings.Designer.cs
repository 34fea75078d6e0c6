namespace Pelrenor.Setup.Properties
{
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string DVDName {
            get {
                return ((string)(this["DVDName"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("HKEY_LOCAL_MACHINE\\Software\\Microsoft\\NET Framework Setup\\NDP\\v4\\Full")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string DotNetRegistryKeyName {
            get {
                return ((string)(this["DotNetRegistryKeyName"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Install")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string DotNetRegistryIntallValueName {
            get {
                return ((string)(this["DotNetRegistryIntallValueName"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string DotNetRegistryInstallData {
            get {
                return ((string)(this["DotNetRegistryInstallData"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Version")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string DotNetRegistryVersionValueName {
            get {
                return ((string)(this["DotNetRegistryVersionValueName"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("4.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string DotNetRegistryVersionData {
            get {
                return ((string)(this["DotNetRegistryVersionData"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("dotNetFx40_Full_x86_x64.exe")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string DotNetSetupName {
            get {
                return ((string)(this["DotNetSetupName"]));
            }
        }
    }
}
