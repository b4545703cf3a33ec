/*
 * Serves as the base interface for most model objects. It gives access to the owning manifest and
 * the parent object, converts paths to and from relative form, and exposes the last recorded
 * error.
 */
namespace com.minonex.dim {
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [com.ms.vjsharp.cor.JavaInterface]
    public interface IDimObject {
        IDeveloperInstallationManifest getDim();
        IDimObject getParent();
        string generateRelativePath(string path, bool allowVariableCreation, string suggestedBaseName);
        /// <summary>
        /// Resolving a relative path is declared to throw DimException. The second overload
        /// supplies variables as an array of names and an array of values.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DimException;")]
        string resolveRelativePath(string relativePath);
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DimException;")]
        string resolveRelativePath(string relativePath, string[] variableNames, string[] variableValues);
        IDimException getLastError();
        /// <summary>
        /// This overload adds an enforceCaseSensitivity switch to the generateRelativePath above.
        /// Because the interface is IUnknown-based, its vtable slot comes after getLastError.
        /// </summary>
        string generateRelativePath(string path, bool allowVariableCreation, string suggestedBaseName, bool enforceCaseSensitivity);
    }
}
