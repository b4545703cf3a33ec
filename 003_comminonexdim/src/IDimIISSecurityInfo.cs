/*
 * Holds IIS security settings for a virtual directory: whether anonymous access is allowed, the
 * authentication type, and an optional account used for anonymous access.
 */
namespace com.minonex.dim {
    [com.ms.vjsharp.cor.JavaInterfaces("1;com/minonex/dim/IDimObject;")]
    [com.ms.vjsharp.cor.JavaInterface]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    public interface IDimIISSecurityInfo : IDimObject {
        bool isAllowAnonymousAccess();
        void setAllowAnonymousAccess(bool allowAnonymousAccess);
        IISAccessAuthenticationType getAccessAuthenticationType();
        void setAccessAuthenticationType(IISAccessAuthenticationType type);
        /// <summary>
        /// The anonymous account is given as a name, optionally with a password, and read back as
        /// an IDimIISUserAccount. Removing it is declared to throw DimException.
        /// </summary>
        void setAccountForAnonymousAccess(string name);
        void setAccountForAnonymousAccess(string name, string password);
        IDimIISUserAccount getAccountForAnonymousAccess();
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DimException;")]
        void removeAccountForAnonymousAccess();
    }
}
