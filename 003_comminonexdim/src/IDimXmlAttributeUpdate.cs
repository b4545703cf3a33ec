using System.Runtime.InteropServices;

namespace com.minonex.dim
{
    /**
     * The IDimXmlAttributeUpdate interface defines an attribute of an XML element
     * to be updated, created, or removed in an XML file.
     */
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IDimXmlAttributeUpdate
        : com.minonex.dim.IDimObject
    {
        /**
         * Return the name of the XML attribute to be updated.
         *
         * @return name of XML attribute to be updated
         */
        string getName();

        /**
         * Set the name of the XML attribute to be updated.
         *
         * @param name name of XML attribute to be updated
         * @throws <code>DuplicateKeyException</code> if attribute updated
         * already exists for XML element update.
         */
        void setName(string name);

        /**
         * Return the attribute content to be updated.
         *
         * @return value of XML attribute to be updated
         */
        string getValue();

        /**
         * Set the attribute content to be updated.
         *
         * @param value value of XML attribute to be updated
         */
        void setValue(string value);

        /**
         * Return the default operation performed on the attribute during installation.
         *
         * @return default operation performed on the attribute when the DIM is
         * applied to a target system during installation
         */
        XmlAttributeUpdateOperationType getInstallOperationType();

        /**
         * Set the default operation performed on the attribute during installation.
         *
         * @param type default operation performed on the attribute
         */
        void setInstallOperationType(XmlAttributeUpdateOperationType type);

        /**
         * Return the default operation performed on the attribute during uninstallation.
         *
         * @return default operation performed on the attribute when the DIM is
         * applied to a target system during uninstallation
         */
        XmlAttributeUpdateOperationType getUninstallOperationType();

        /**
         * Set the default operation performed on the attribute during uninstallation.
         *
         * @param type default operation performed on the attribute
         */
        void setUninstallOperationType(XmlAttributeUpdateOperationType type);
    }
}
