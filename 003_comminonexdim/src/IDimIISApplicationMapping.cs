/*
 * Describes one IIS application mapping from an extension (its key) to an executable. It also
 * carries flags for checking that a file exists and for script-engine handling, two integer
 * timeouts, and the allowed verbs, given either as an all-verbs flag or as a list.
 */
namespace com.minonex.dim {
    [com.ms.vjsharp.cor.JavaInterface]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [com.ms.vjsharp.cor.JavaInterfaces("1;com/minonex/dim/IDimObject;")]
    public interface IDimIISApplicationMapping : IDimObject {
        string getExtension();
        /// <summary>
        /// Changing the extension is declared to throw DuplicateKeyException, because
        /// IDimIISApplicationInfo finds mappings by extension.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
        void setExtension(string extension);
        string getExecutablePath();
        void setExecutablePath(string exePath);
        bool isCheckFileExists();
        void setCheckFileExists(bool checkFileExists);
        bool isScriptEngine();
        void setScriptEngine(bool isScriptEngine);
        int getSessionTimeOutLength();
        void setSessionTimeOutLength(int sessionTimeOutLength);
        int getAPSScriptTimeOutLength();
        void setAPSScriptTimeOutLength(int apsScriptTimeOutLength);
        bool isAllowAllVerbs();
        void setAllowAllVerbs(bool allowAllVerbs);
        /// <summary>
        /// Verbs are kept as plain strings, added or removed one at a time; getVerbs returns the
        /// current list as an array.
        /// </summary>
        void addVerb(string name);
        void removeVerb(string name);
        string[] getVerbs();
    }
}
