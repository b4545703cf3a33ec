/*
 * Models one file extension's association: an optional MIME type, an optional ProgId, and a set of
 * verbs keyed by name. The MIME type and the ProgId are each set from strings, read back as
 * objects and removed separately. Verbs follow the usual create, get, delete and list pattern.
 */
namespace com.minonex.dim {
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [com.ms.vjsharp.cor.JavaInterfaces("1;com/minonex/dim/IDimObject;")]
    [com.ms.vjsharp.cor.JavaInterface]
    public interface IDimFileTypeAssociation : IDimObject {
        string getFileExtension();
        /// <summary>
        /// Changing the extension is declared to throw DuplicateKeyException, because the owning
        /// IDimFileTypeAssociationSet looks associations up by extension.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
        void setFileExtension(string fileExtension);
        void setMIMEType(string name);
        void setMIMEType(string name, string classID);
        IDimMIMEType getMIMEType();
        void removeMIMEType();
        void setProgId(string name);
        void setProgId(string name, string comClass);
        IDimProgId getProgId();
        void removeProgId();
        /// <summary>
        /// The one-argument overload creates a verb from its name only; its display name, command
        /// sequence and argument can be set later through the verb's setters.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
        IDimFileTypeAssociationVerb createVerb(string name);
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
        IDimFileTypeAssociationVerb createVerb(string name, string displayName, string commandSequence, string argument);
        IDimFileTypeAssociationVerb getVerb(string name);
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DimException;")]
        void deleteVerb(IDimFileTypeAssociationVerb verb);
        IDimFileTypeAssociationVerb[] getVerbs();
    }
}
