/*
 * Holds an IIS account name and password as plain strings.
 */
namespace com.minonex.dim {
    [com.ms.vjsharp.cor.JavaInterfaces("1;com/minonex/dim/IDimObject;")]
    [com.ms.vjsharp.cor.JavaInterface]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    public interface IDimIISUserAccount : IDimObject {
        string getName();
        /// <summary>
        /// Renaming is declared to throw DuplicateKeyException, so the name acts as a key among its
        /// sibling accounts.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
        void setName(string name);
        string getPassword();
        void setPassword(string password);
    }
}
