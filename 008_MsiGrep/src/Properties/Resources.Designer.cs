namespace MsiGrep.Properties {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("MsiGrep.Properties.Resources", typeof(Resources).Assembly);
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
        
        internal static string AboutApp {
            get {
                return ResourceManager.GetString("AboutApp", resourceCulture);
            }
        }
        
        internal static string AppName {
            get {
                return ResourceManager.GetString("AppName", resourceCulture);
            }
        }
        
        internal static string ChooseFiles {
            get {
                return ResourceManager.GetString("ChooseFiles", resourceCulture);
            }
        }
        
        internal static string ChooseSearchFolders {
            get {
                return ResourceManager.GetString("ChooseSearchFolders", resourceCulture);
            }
        }
        
        internal static string ChooseText {
            get {
                return ResourceManager.GetString("ChooseText", resourceCulture);
            }
        }
        
        internal static string ColumnData {
            get {
                return ResourceManager.GetString("ColumnData", resourceCulture);
            }
        }
        
        internal static string MatchFile {
            get {
                return ResourceManager.GetString("MatchFile", resourceCulture);
            }
        }
        
        internal static string MatchTable {
            get {
                return ResourceManager.GetString("MatchTable", resourceCulture);
            }
        }
        
        internal static string NoMatchesFound {
            get {
                return ResourceManager.GetString("NoMatchesFound", resourceCulture);
            }
        }
        
        internal static string NotAvailable {
            get {
                return ResourceManager.GetString("NotAvailable", resourceCulture);
            }
        }
        
        internal static string SearchParams {
            get {
                return ResourceManager.GetString("SearchParams", resourceCulture);
            }
        }
        
        internal static string SelectSearchFoldersTitle {
            get {
                return ResourceManager.GetString("SelectSearchFoldersTitle", resourceCulture);
            }
        }
        
        internal static string StatusReady {
            get {
                return ResourceManager.GetString("StatusReady", resourceCulture);
            }
        }
        
        internal static string StatusSearching {
            get {
                return ResourceManager.GetString("StatusSearching", resourceCulture);
            }
        }
        
        internal static string StatusSearchingFile {
            get {
                return ResourceManager.GetString("StatusSearchingFile", resourceCulture);
            }
        }
        
        internal static string StatusSearchingFileTable {
            get {
                return ResourceManager.GetString("StatusSearchingFileTable", resourceCulture);
            }
        }
        
        internal static string TableMatchKey {
            get {
                return ResourceManager.GetString("TableMatchKey", resourceCulture);
            }
        }
    }
}
