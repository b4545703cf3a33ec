/*
 * Describes one IIS virtual directory: a name that keys it within its set, a target location,
 * access, browsing, logging and indexing flags, a list of default documents, and two child objects
 * for application and security settings.
 */
namespace com.minonex.dim {
    [com.ms.vjsharp.cor.JavaInterface]
    [com.ms.vjsharp.cor.JavaInterfaces("1;com/minonex/dim/IDimObject;")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    public interface IDimIISVirtualDirectory : IDimObject {
        string getName();
        /// <summary>
        /// Renaming is declared to throw DuplicateKeyException, because IDimIISVirtualDirectorySet
        /// looks directories up by name.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
        void setName(string name);
        string getTargetLocation();
        void setTargetLocation(string targetLocation);
        bool isAllowScriptSourceAccess();
        void setAllowScriptSourceAccess(bool allowScriptSourceAccess);
        bool isAllowReadAccess();
        void setAllowReadAccess(bool allowReadAccess);
        bool isAllowWriteAccess();
        void setAllowWriteAccess(bool allowWriteAccess);
        bool isAllowDirectoryBrowsing();
        void setAllowDirectoryBrowsing(bool allowDirectoryBrowsing);
        bool isLogVisits();
        void setLogVisits(bool logVisits);
        bool isIndexThisResource();
        void setIndexThisResource(bool indexResource);
        /// <summary>
        /// The application and security objects have getters only, so callers change those settings
        /// through the returned objects rather than by replacing them.
        /// </summary>
        IDimIISApplicationInfo getApplicationInfo();
        IDimIISSecurityInfo getSecurityInfo();
        /// <summary>
        /// Default documents are plain file names, added or removed one at a time and returned as
        /// an array.
        /// </summary>
        void addDefaultDocument(string name);
        void removeDefaultDocument(string name);
        string[] getDefaultDocuments();
    }
}
