using System.Runtime.InteropServices;

namespace com.minonex.dim
{
    /**
     * The IDimXmlElementUpdate interface defines an XML element to be updated, created,
     * or removed from an XML file.
     */
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IDimXmlElementUpdate
    : com.minonex.dim.IDimObject
    {
    	/**
         * Get the XPath expression pointing to the element to be updated.
         *
         * @return XPath expression pointing to the XML element to be updated
         */
        string getXPath();

        /**
         * Set the expression pointing to the element to be updated.
         *
         * @param xPath XPath expression pointing to the XML element to be updated
         * @throws <code>DuplicateKeyException</code> if XML element update
         * already exists with the same XPath expression.
         */
        void setXPath(string xPath);

        /**
         * Return the XML text to be inserted as the element's content.
         *
         * @return XML tree to be inserted as the element's content
         */
        string getElementContent();

        /**
         * Set the XML tree to be inserted as the element's content.
         *
         * @param elementContent XML tree to be inserted as the element's content
         */
        void setElementContent(string elementContent);

        /**
         * Return if whether this XML element update creates the element if it doesn't
         * already exist.
         *
         * @return flag that specifies if the element is created if it doesn't exist
         */
        bool isCreateOnInstall();

        /**
         * Set the flag that specifies whether to create an XML element if it
         * does not exist.
         *
         * @param createOnInstall set to <code>true</code> if target XML element
         * should be created, <code>false</code> if target XML element should
         * not be created if it does not exist.
         */
        void setCreateOnInstall(bool createOnInstall);

        /**
         * Return if whether this XML element update deletes the element on uninstall.
         *
         * @return flag that specifies if the element is deleted on uninstall
         */
        bool isRemoveOnUninstall();

        /**
         * Set the flag that specifies whether to remove an XML element if it
         * exists at uninstall.
         *
         * @param removeOnUninstall set to <code>true</code> if target XML element
         * should be removed on uninstall, <code>false</code> if target XML element should
         * not be removed on uninstall.
         */
        void setRemoveOnUninstall(bool removeOnUninstall);

        /**
         * Create a new XML attribute to update related to this XML element update.
         *
         * @param name name of XML attribute to be updated
         * @param value value of XML attribute to be updated
         * @throws <code>DuplicateKeyException</code> if attribute
         * to update already exists
         * @return an <code>IDimXmlAttributeUpdate</code> is created if the specified
         * name is unique
         */
        IDimXmlAttributeUpdate createXmlAttributeUpdate(string name, string value);

        /**
         * Return an encapsulated <code>IDimXmlAttributeUpdate</code> with the
         * specified name.
         *
         * <br>If a <code>IDimXmlAttributeUpdate</code> cannot be found,
         * <code>null</code> is returned.
         *
         * @param name name of the XML attribute update
         * @return the <code>IDimXmlAttributeUpdate</code> with the specfied
         * name, if found; otherwise null
         */
        IDimXmlAttributeUpdate getXmlAttributeUpdate(string name);

        /**
         * Delete an encapsulated <code>IDimXmlAttributeUpdate</code>.
         *
         * <br>If an encapsulated <code>IDimXmlAttributeUpdate</code> with
         * the specified name cannot be found, <code>DimException</code> is thrown.
         *
         * @param attribUpdate an <code>IDimXmlAttributeUpdate</code> object
         * @throws com.minonex.dim.DimException if any exception occurs
         */
        void deleteXmlAttributeUpdate(IDimXmlAttributeUpdate attribUpdate);

        /**
         * Return the set of encapsulated <code>IDimXmlAttributeUpdate</code>s.
         *
         * @return array of <code>IDimXmlAttributeUpdate</code> objects
         */
        IDimXmlAttributeUpdate[] getXmlAttributeUpdates();

        /**
         * Delete all encapsulated <code>IDimXmlAttributeUpdate</code> objects.
         *
         * @throws com.minonex.dim.DimException if any exception occurs
         */
        void deleteAllXmlAttributeUpdates();
    }
}
