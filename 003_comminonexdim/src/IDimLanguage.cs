/*
 * Describes a language as five strings: an id, a name, a country, a variant and free-form
 * comments.
 */
namespace com.minonex.dim {
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [com.ms.vjsharp.cor.JavaInterfaces("1;com/minonex/dim/IDimObject;")]
    [com.ms.vjsharp.cor.JavaInterface]
    public interface IDimLanguage : IDimObject {
        string getId();
        /// <summary>
        /// Changing the id is declared to throw DimException, rather than the DuplicateKeyException
        /// that the setName methods elsewhere in this package declare.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DimException;")]
        void setId(string id);
        string getName();
        void setName(string name);
        string getCountry();
        void setCountry(string country);
        string getVariant();
        void setVariant(string variant);
        string getComments();
        void setComments(string comments);
    }
}
