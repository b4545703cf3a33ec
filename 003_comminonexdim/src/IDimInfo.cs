/*
 * Carries descriptive metadata (name, version, description, author, company and comments) plus
 * named meta info entries with create, get, delete and list methods.
 */
namespace com.minonex.dim {
    [com.ms.vjsharp.cor.JavaInterface]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [com.ms.vjsharp.cor.JavaInterfaces("1;com/minonex/dim/IDimObject;")]
    public interface IDimInfo : IDimObject {
        void setName(string name);
        string getName();
        /// <summary>
        /// The version is set from string parts through overloads of two, three or four parts
        /// (major, minor, build, revision) and read back as a single IDimVersion object.
        /// </summary>
        void setVersion(string major, string minor);
        void setVersion(string major, string minor, string build);
        void setVersion(string major, string minor, string build, string revision);
        IDimVersion getVersion();
        void setDescription(string description);
        string getDescription();
        void setAuthor(string author);
        string getAuthor();
        void setCompany(string company);
        string getCompany();
        void setComments(string comments);
        string getComments();
        /// <summary>
        /// Meta info entries are keyed by name, and a name already present is declared to raise
        /// DuplicateKeyException. The three-argument overload also sets a description.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
        IDimMetaInfo createMetaInfo(string name, string value);
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
        IDimMetaInfo createMetaInfo(string name, string value, string description);
        IDimMetaInfo getMetaInfo(string name);
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DimException;")]
        void deleteMetaInfo(IDimMetaInfo metaInfo);
        IDimMetaInfo[] getMetaInfos();
    }
}
