namespace MsiDiff.Properties {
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("MsiDiff.Properties.Resources", typeof(Resources).Assembly);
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
        
        internal static string ApplyTransformError {
            get {
                return ResourceManager.GetString("ApplyTransformError", resourceCulture);
            }
        }
        
        internal static string AppName {
            get {
                return ResourceManager.GetString("AppName", resourceCulture);
            }
        }
        
        internal static string ComparedToFile {
            get {
                return ResourceManager.GetString("ComparedToFile", resourceCulture);
            }
        }
        
        internal static string CompareError {
            get {
                return ResourceManager.GetString("CompareError", resourceCulture);
            }
        }
        
        internal static string DatabaseFile {
            get {
                return ResourceManager.GetString("DatabaseFile", resourceCulture);
            }
        }
        
        internal static string DatabaseLockedError {
            get {
                return ResourceManager.GetString("DatabaseLockedError", resourceCulture);
            }
        }
        
        internal static string DotMSIExtension {
            get {
                return ResourceManager.GetString("DotMSIExtension", resourceCulture);
            }
        }
        
        internal static string DotMSPExtension {
            get {
                return ResourceManager.GetString("DotMSPExtension", resourceCulture);
            }
        }
        
        internal static string DotMSTExtension {
            get {
                return ResourceManager.GetString("DotMSTExtension", resourceCulture);
            }
        }
        
        internal static string ExportTableCaption {
            get {
                return ResourceManager.GetString("ExportTableCaption", resourceCulture);
            }
        }
        
        internal static string IDTExtension {
            get {
                return ResourceManager.GetString("IDTExtension", resourceCulture);
            }
        }
        
        internal static string IDTFileFilter {
            get {
                return ResourceManager.GetString("IDTFileFilter", resourceCulture);
            }
        }
        
        internal static string InvalidPatchMessage {
            get {
                return ResourceManager.GetString("InvalidPatchMessage", resourceCulture);
            }
        }
        
        internal static string MSIDatabaseFilter {
            get {
                return ResourceManager.GetString("MSIDatabaseFilter", resourceCulture);
            }
        }
        
        internal static string MSIExtension {
            get {
                return ResourceManager.GetString("MSIExtension", resourceCulture);
            }
        }
        
        internal static string MsiGenericSchemaError {
            get {
                return ResourceManager.GetString("MsiGenericSchemaError", resourceCulture);
            }
        }
        
        internal static string MsiNoDifferences {
            get {
                return ResourceManager.GetString("MsiNoDifferences", resourceCulture);
            }
        }
        
        internal static string MSITransformsFilter {
            get {
                return ResourceManager.GetString("MSITransformsFilter", resourceCulture);
            }
        }
        
        internal static string MSPPackageFilter {
            get {
                return ResourceManager.GetString("MSPPackageFilter", resourceCulture);
            }
        }
        
        internal static string MSTExtension {
            get {
                return ResourceManager.GetString("MSTExtension", resourceCulture);
            }
        }
        
        internal static string NotAvailable {
            get {
                return ResourceManager.GetString("NotAvailable", resourceCulture);
            }
        }

        internal static string NoValidTransforms {
            get {
                return ResourceManager.GetString("NoValidTransforms", resourceCulture);
            }
        }
        
        internal static string OpenBasePackageFilter {
            get {
                return ResourceManager.GetString("OpenBasePackageFilter", resourceCulture);
            }
        }
        
        internal static string OpenComparePackageFilter {
            get {
                return ResourceManager.GetString("OpenComparePackageFilter", resourceCulture);
            }
        }
        
        internal static string OpenError {
            get {
                return ResourceManager.GetString("OpenError", resourceCulture);
            }
        }
        
        internal static string PatchedBy {
            get {
                return ResourceManager.GetString("PatchedBy", resourceCulture);
            }
        }
        
        internal static string RowAddedTip {
            get {
                return ResourceManager.GetString("RowAddedTip", resourceCulture);
            }
        }
        
        internal static string RowDeletedTip {
            get {
                return ResourceManager.GetString("RowDeletedTip", resourceCulture);
            }
        }
        
        internal static string RowsCount {
            get {
                return ResourceManager.GetString("RowsCount", resourceCulture);
            }
        }
        
        internal static string RowUpdatedTip {
            get {
                return ResourceManager.GetString("RowUpdatedTip", resourceCulture);
            }
        }
        
        internal static string SelfCompareError {
            get {
                return ResourceManager.GetString("SelfCompareError", resourceCulture);
            }
        }
        
        internal static string TransformedByFile {
            get {
                return ResourceManager.GetString("TransformedByFile", resourceCulture);
            }
        }
    }
}
