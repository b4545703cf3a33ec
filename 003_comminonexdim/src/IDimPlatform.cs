/*
 * Describes a target platform: an id; the OS type, major and minor version, build number and
 * service pack; the architecture type; a display name; and comments.
 */
namespace com.minonex.dim {
    [com.ms.vjsharp.cor.JavaInterface]
    [com.ms.vjsharp.cor.JavaInterfaces("1;com/minonex/dim/IDimObject;")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    public interface IDimPlatform : IDimObject {
        string getId();
        /// <summary>
        /// Changing the id is declared to throw DimException, as IDimLanguage.setId is.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DimException;")]
        void setId(string id);
        PlatformOSType getOSType();
        void setOSType(PlatformOSType osType);
        /// <summary>
        /// The version parts are kept as separate strings rather than numbers, so any ordering or
        /// comparison of them is textual unless callers parse them.
        /// </summary>
        string getOSMajorVersion();
        void setOSMajorVersion(string osMajorVersion);
        string getOSMinorVersion();
        void setOSMinorVersion(string osMinorVersion);
        string getOSBuildNumber();
        void setOSBuildNumber(string osBuildNumber);
        string getOSServicePack();
        void setOSServicePack(string osServicePack);
        PlatformArchitectureType getArchitectureType();
        void setArchitectureType(PlatformArchitectureType architectureType);
        string getDisplayName();
        void setDisplayName(string displayName);
        string getComments();
        void setComments(string comments);
    }
}
