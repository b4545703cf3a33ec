/*
 * Holds a single argument as a name, a value and a description. Unlike its siblings it has no base
 * interface, so it offers no parent, manifest or path helpers.
 */
namespace com.minonex.dim {
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [com.ms.vjsharp.cor.JavaInterface]
    public interface IDimInstallerClassArgument {
        string getName();
        /// <summary>
        /// Renaming is declared to throw DuplicateKeyException, because IDimInstallerClassArguments
        /// finds arguments by name.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
        void setName(string name);
        string getValue();
        void setValue(string value);
        string getDescription();
        void setDescription(string description);
    }
}
