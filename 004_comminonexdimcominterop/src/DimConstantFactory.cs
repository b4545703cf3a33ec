/*
 * Serves as one entry point to 29 constant factories, one per static field. Each getter creates
 * its factory the first time it finds the field null, stores it, and returns that stored object on
 * every later call. The fields are static, so the stored factories are shared by all
 * DimConstantFactory instances, and creating another DimConstantFactory does not create new
 * sub-factories. No getter depends on another, so they can be called in any order. Nothing in this
 * class sets a field back to null.
 */
namespace com.minonex.dim.cominterop {
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [com.ms.vjsharp.cor.JavaInterfaces("1;com/minonex/dim/cominterop/IDimConstantFactory;")]
    public class DimConstantFactory : IDimConstantFactory {
        /// <summary>
        /// One slot per sub-factory, null until its getter first runs. Because the slots are
        /// static, a slot filled through one instance is seen by every other. For example,
        /// getFileTypeFactory called on two separate DimConstantFactory objects yields the same
        /// FileTypeFactory.
        /// </summary>
        private static COMRegistrationTypeFactory comRegTypeFactory;
        private static EnvironmentVariableOperationTypeFactory envVarOpTypeFactory;
        private static EnvironmentVariableTypeFactory envVarTypeFactory;
        private static FileTypeFactory fileTypeFactory;
        private static DotNetScanAtBuildTypeFactory dotNetScanAtBuildTypeFactory;
        private static ConditionOperatorTypeFactory conditionOperatorTypeFactory;
        private static PlatformOSTypeFactory platformOSTypeFactory;
        private static PlatformArchitectureTypeFactory platformArchitectureTypeFactory;
        private static PlatformComparisonOperatorTypeFactory platformComparisonOperatorTypeFactory;
        private static StringComparisonOperatorTypeFactory stringComparisonOperatorTypeFactory;
        private static DependencyRelationshipTypeFactory dependencyRelationshipTypeFactory;
        private static SystemAccountScopeTypeFactory systemAccountScopeTypeFactory;
        private static SQLScriptErrorHandlingTypeFactory sqlScriptErrorHandlingTypeFactory;
        private static WindowsServiceStartTypeFactory windowsServiceStartTypeFactory;
        private static WindowsServiceTypeFactory windowsServiceTypeFactory;
        private static WindowsServiceErrorControlTypeFactory windowsServiceErrorControlTypeFactory;
        private static WindowsLSAPrivilegeUpdateOperationTypeFactory windowsLSAPrivilegeUpdateOperationTypeFactory;
        private static IISAccessAuthenticationTypeFactory iisAccessAuthenticationTypeFactory;
        private static IISExecutePermissionsTypeFactory iisExecutePermissionsTypeFactory;
        private static IISApplicationProtectionTypeFactory iisApplicationProtectionTypeFactory;
        private static ASCIIFileEncodingTypeFactory asciiFileEncodingTypeFactory;
        private static ASCIIUpdatePositionTypeFactory asciiUpdatePositionTypeFactory;
        private static ASCIISearchOccurrenceFrequencyTypeFactory asciiSearchOccurrenceFrequencyTypeFactory;
        private static ASCIISearchReturnPositionTypeFactory asciiSearchReturnPositionTypeFactory;
        private static ASCIISearchFailureReturnTypeFactory asciiSearchFailureReturnTypeFactory;
        private static ASCIIAddTextOperationTypeFactory asciiAddTextOperationTypeFactory;
        private static ASCIIDeleteTextOperationTypeFactory asciiDeleteTextOperationTypeFactory;
        private static ASCIIReplaceTextOperationTypeFactory asciiReplaceTextOperationTypeFactory;
        private static XmlAttributeUpdateOperationTypeFactory xmlAttributeUpdateOperationTypeFactory;
        /// <summary>
        /// Worked case: the first call finds comRegTypeFactory null, builds a
        /// COMRegistrationTypeFactory and stores it. A second call, from this or any other
        /// instance, skips creation and returns the stored object. The factory returned offers
        /// NONE, EXTRACT_AT_BUILD, SELF_REGISTER and REGISTRY_FREE.
        /// </summary>
        public virtual ICOMRegistrationTypeFactory getCOMRegistrationTypeFactory() {
            if (comRegTypeFactory == null) comRegTypeFactory = new COMRegistrationTypeFactory();
            return comRegTypeFactory;
        }
        public virtual IEnvironmentVariableOperationTypeFactory getEnvironmentVariableOperationTypeFactory() {
            if (envVarOpTypeFactory == null) envVarOpTypeFactory = new EnvironmentVariableOperationTypeFactory();
            return envVarOpTypeFactory;
        }
        public virtual IEnvironmentVariableTypeFactory getEnvironmentVariableTypeFactory() {
            if (envVarTypeFactory == null) envVarTypeFactory = new EnvironmentVariableTypeFactory();
            return envVarTypeFactory;
        }
        public virtual IFileTypeFactory getFileTypeFactory() {
            if (fileTypeFactory == null) fileTypeFactory = new FileTypeFactory();
            return fileTypeFactory;
        }
        /// <summary>
        /// The factory returned yields DEPENDENCIES_AND_PROPERTIES, PROPERTIES or NONE of
        /// DotNetScanAtBuildType. It is reused after its first creation.
        /// </summary>
        public virtual IDotNetScanAtBuildTypeFactory getDotNetScanAtBuildTypeFactory() {
            if (dotNetScanAtBuildTypeFactory == null) dotNetScanAtBuildTypeFactory = new DotNetScanAtBuildTypeFactory();
            return dotNetScanAtBuildTypeFactory;
        }
        /// <summary>
        /// The ConditionOperatorTypeFactory returned here gives only OR and AND.
        /// </summary>
        public virtual IConditionOperatorTypeFactory getConditionOperatorTypeFactory() {
            if (conditionOperatorTypeFactory == null) conditionOperatorTypeFactory = new ConditionOperatorTypeFactory();
            return conditionOperatorTypeFactory;
        }
        public virtual IPlatformOSTypeFactory getPlatformOSTypeFactory() {
            if (platformOSTypeFactory == null) platformOSTypeFactory = new PlatformOSTypeFactory();
            return platformOSTypeFactory;
        }
        public virtual IPlatformArchitectureTypeFactory getPlatformArchitectureTypeFactory() {
            if (platformArchitectureTypeFactory == null) platformArchitectureTypeFactory = new PlatformArchitectureTypeFactory();
            return platformArchitectureTypeFactory;
        }
        public virtual IPlatformComparisonOperatorTypeFactory getPlatformComparisonOperatorTypeFactory() {
            if (platformComparisonOperatorTypeFactory == null) platformComparisonOperatorTypeFactory = new PlatformComparisonOperatorTypeFactory();
            return platformComparisonOperatorTypeFactory;
        }
        public virtual IStringComparisonOperatorTypeFactory getStringComparisonOperatorTypeFactory() {
            if (stringComparisonOperatorTypeFactory == null) stringComparisonOperatorTypeFactory = new StringComparisonOperatorTypeFactory();
            return stringComparisonOperatorTypeFactory;
        }
        /// <summary>
        /// The DependencyRelationshipTypeFactory returned has just one getter, so every value
        /// obtained through it is REQUIRES.
        /// </summary>
        public virtual IDependencyRelationshipTypeFactory getDependencyRelationshipTypeFactory() {
            if (dependencyRelationshipTypeFactory == null) dependencyRelationshipTypeFactory = new DependencyRelationshipTypeFactory();
            return dependencyRelationshipTypeFactory;
        }
        public virtual ISystemAccountScopeTypeFactory getSystemAccountScopeTypeFactory() {
            if (systemAccountScopeTypeFactory == null) systemAccountScopeTypeFactory = new SystemAccountScopeTypeFactory();
            return systemAccountScopeTypeFactory;
        }
        public virtual ISQLScriptErrorHandlingTypeFactory getSQLScriptErrorHandlingTypeFactory() {
            if (sqlScriptErrorHandlingTypeFactory == null) sqlScriptErrorHandlingTypeFactory = new SQLScriptErrorHandlingTypeFactory();
            return sqlScriptErrorHandlingTypeFactory;
        }
        public virtual IWindowsServiceStartTypeFactory getWindowsServiceStartTypeFactory() {
            if (windowsServiceStartTypeFactory == null) windowsServiceStartTypeFactory = new WindowsServiceStartTypeFactory();
            return windowsServiceStartTypeFactory;
        }
        public virtual IWindowsServiceTypeFactory getWindowsServiceTypeFactory() {
            if (windowsServiceTypeFactory == null) windowsServiceTypeFactory = new WindowsServiceTypeFactory();
            return windowsServiceTypeFactory;
        }
        public virtual IWindowsServiceErrorControlTypeFactory getWindowsServiceErrorControlTypeFactory() {
            if (windowsServiceErrorControlTypeFactory == null) windowsServiceErrorControlTypeFactory = new WindowsServiceErrorControlTypeFactory();
            return windowsServiceErrorControlTypeFactory;
        }
        public virtual IWindowsLSAPrivilegeUpdateOperationTypeFactory getWindowsLSAPrivilegeUpdateOperationTypeFactory() {
            if (windowsLSAPrivilegeUpdateOperationTypeFactory == null) windowsLSAPrivilegeUpdateOperationTypeFactory = new WindowsLSAPrivilegeUpdateOperationTypeFactory();
            return windowsLSAPrivilegeUpdateOperationTypeFactory;
        }
        public virtual IIISAccessAuthenticationTypeFactory getIISAccessAuthenticationTypeFactory() {
            if (iisAccessAuthenticationTypeFactory == null) iisAccessAuthenticationTypeFactory = new IISAccessAuthenticationTypeFactory();
            return iisAccessAuthenticationTypeFactory;
        }
        public virtual IISExecutePermissionsTypeFactory getIISExecutePermissionsTypeFactory() {
            if (iisExecutePermissionsTypeFactory == null) iisExecutePermissionsTypeFactory = new IISExecutePermissionsTypeFactory();
            return iisExecutePermissionsTypeFactory;
        }
        public virtual IIISApplicationProtectionTypeFactory getIISApplicationProtectionTypeFactory() {
            if (iisApplicationProtectionTypeFactory == null) iisApplicationProtectionTypeFactory = new IISApplicationProtectionTypeFactory();
            return iisApplicationProtectionTypeFactory;
        }
        /// <summary>
        /// The cached ASCIIFileEncodingTypeFactory offers seven encoding members, including three
        /// separate UTF-16 ones.
        /// </summary>
        public virtual IASCIIFileEncodingTypeFactory getASCIIFileEncodingTypeFactory() {
            if (asciiFileEncodingTypeFactory == null) asciiFileEncodingTypeFactory = new ASCIIFileEncodingTypeFactory();
            return asciiFileEncodingTypeFactory;
        }
        /// <summary>
        /// The update-position factory also has getStartOfFileType and getEndOfFileType. They
        /// return ASCIIUpdatePositionType members, not the same-named members that the
        /// search-failure factory returns.
        /// </summary>
        public virtual IASCIIUpdatePositionTypeFactory getASCIIUpdatePositionTypeFactory() {
            if (asciiUpdatePositionTypeFactory == null) asciiUpdatePositionTypeFactory = new ASCIIUpdatePositionTypeFactory();
            return asciiUpdatePositionTypeFactory;
        }
        /// <summary>
        /// The factory returned gives FIRST, LAST or EVERY.
        /// </summary>
        public virtual IASCIISearchOccurrenceFrequencyTypeFactory getASCIISearchOccurrenceFrequencyTypeFactory() {
            if (asciiSearchOccurrenceFrequencyTypeFactory == null) asciiSearchOccurrenceFrequencyTypeFactory = new ASCIISearchOccurrenceFrequencyTypeFactory();
            return asciiSearchOccurrenceFrequencyTypeFactory;
        }
        /// <summary>
        /// The factory returned gives two line positions and three token positions of
        /// ASCIISearchReturnPositionType.
        /// </summary>
        public virtual IASCIISearchReturnPositionTypeFactory getASCIISearchReturnPositionTypeFactory() {
            if (asciiSearchReturnPositionTypeFactory == null) asciiSearchReturnPositionTypeFactory = new ASCIISearchReturnPositionTypeFactory();
            return asciiSearchReturnPositionTypeFactory;
        }
        /// <summary>
        /// The factory returned gives START_OF_FILE, END_OF_FILE or NO_ACTION of
        /// ASCIISearchFailureReturnType.
        /// </summary>
        public virtual IASCIISearchFailureReturnTypeFactory getASCIISearchFailureReturnTypeFactory() {
            if (asciiSearchFailureReturnTypeFactory == null) asciiSearchFailureReturnTypeFactory = new ASCIISearchFailureReturnTypeFactory();
            return asciiSearchFailureReturnTypeFactory;
        }
        /// <summary>
        /// The factory returned gives ADD_LINE, ADD_TOKEN, ADD_COMMENT or ADD_COMMENT_LINE.
        /// </summary>
        public virtual IASCIIAddTextOperationTypeFactory getASCIIAddTextOperationTypeFactory() {
            if (asciiAddTextOperationTypeFactory == null) asciiAddTextOperationTypeFactory = new ASCIIAddTextOperationTypeFactory();
            return asciiAddTextOperationTypeFactory;
        }
        /// <summary>
        /// The factory returned gives only DELETE_LINE and DELETE_TOKEN.
        /// </summary>
        public virtual IASCIIDeleteTextOperationTypeFactory getASCIIDeleteTextOperationTypeFactory() {
            if (asciiDeleteTextOperationTypeFactory == null) asciiDeleteTextOperationTypeFactory = new ASCIIDeleteTextOperationTypeFactory();
            return asciiDeleteTextOperationTypeFactory;
        }
        /// <summary>
        /// The factory returned gives only REPLACE_LINE and REPLACE_TOKEN.
        /// </summary>
        public virtual IASCIIReplaceTextOperationTypeFactory getASCIIReplaceTextOperationTypeFactory() {
            if (asciiReplaceTextOperationTypeFactory == null) asciiReplaceTextOperationTypeFactory = new ASCIIReplaceTextOperationTypeFactory();
            return asciiReplaceTextOperationTypeFactory;
        }
        /// <summary>
        /// This follows the same create-once-then-reuse pattern as the getters above. Adding a
        /// sub-factory means adding a static field and a getter of this shape.
        /// </summary>
        public virtual IXmlAttributeUpdateOperationTypeFactory getXmlAttributeUpdateOperationTypeFactory() {
            if (xmlAttributeUpdateOperationTypeFactory == null) xmlAttributeUpdateOperationTypeFactory = new XmlAttributeUpdateOperationTypeFactory();
            return xmlAttributeUpdateOperationTypeFactory;
        }
        /// <summary>
        /// The constructor does nothing and leaves the static slots untouched. Making a new
        /// instance neither clears nor rebuilds the cached sub-factories.
        /// </summary>
        public DimConstantFactory() {
        }
        [com.ms.vjsharp.cor.JavaFlags(32772)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            // base.MemberwiseClone copies only instance fields, and this class has none. The
            // static slots are not duplicated, so a clone's getters return the same sub-factories
            // as the original. An exception from ObjectImpl.clone stops the method first.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        /// <summary>
        /// The text comes from ObjectImpl.jloToString, not from System.Object's default ToString.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(32769)]
        public override string ToString() => com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
    }
}
