namespace MsiGrep.Properties
{
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "9.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        public global::System.Collections.Specialized.StringCollection FindHistory {
            get {
                return ((global::System.Collections.Specialized.StringCollection)(this["FindHistory"]));
            }
            set {
                this["FindHistory"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        public global::System.Collections.Specialized.StringCollection TableHistory {
            get {
                return ((global::System.Collections.Specialized.StringCollection)(this["TableHistory"]));
            }
            set {
                this["TableHistory"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        public global::System.Collections.Specialized.StringCollection ColumnHistory {
            get {
                return ((global::System.Collections.Specialized.StringCollection)(this["ColumnHistory"]));
            }
            set {
                this["ColumnHistory"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        public global::System.Collections.Specialized.StringCollection ExtensionsHistory {
            get {
                return ((global::System.Collections.Specialized.StringCollection)(this["ExtensionsHistory"]));
            }
            set {
                this["ExtensionsHistory"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        public global::System.Collections.Specialized.StringCollection SearchFolders {
            get {
                return ((global::System.Collections.Specialized.StringCollection)(this["SearchFolders"]));
            }
            set {
                this["SearchFolders"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool RecurseFolders {
            get {
                return ((bool)(this["RecurseFolders"]));
            }
            set {
                this["RecurseFolders"] = value;
            }
        }
    }
}
