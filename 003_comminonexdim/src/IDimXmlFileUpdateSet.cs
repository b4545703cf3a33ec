using System.Runtime.InteropServices;

namespace com.minonex.dim
{
    /**
     * The IDimXmlFileUpdateSet interface defines a configuration set used by
     * <b>XML</b> <b>File</b> <b>Updates</b>
     * extensions.
     */
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IDimXmlFileUpdateSet
        : IDimConfigurationSet
    {
        void setAssociatedFile(IDimFile file);
        IDimFile getAssociatedFile();
        void removeAssociatedFile();

        /**
         * Return the path pointing to the target XML file to be updated, relative
         * to the root install folder.
         * @return path to the target XML file to be updated, relative to the
         * root install folder
         */
        string getFilePath();

        /**
         * Set the path pointing to the target XML file to be updated, relative
         * to the root install folder.
         * @param filePath path to the target XML file to be updated, relative
         * to the root install folder
         */
        void setFilePath(string filePath);

        /**
         * Return if whether the target file is created if it does not already exist.
         * @return flag that specifies whether the target file is created if
         * it does not already exist
         */
        bool isCreateOnInstall();

        /**
         * Set the flag that specifies whether to create the target file if
         * it does not already exist.
         * @param createOnInstall set to <code>true</code> if target file
         * should be created, <code>false</code> if target file should not
         * be created if it does not exist.
         */
        void setCreateOnInstall(bool createOnInstall);

        /**
         * Return if whether the target file is deleted on uninstall.
         * @return flag that specifies whether the target file is removed
         * on uninstall
         */
        bool isRemoveOnUninstall();

        /**
         * Set the flag that specifies whether to remove the target file if it
         * exists at uninstall.
         * @param removeOnUninstall set to <code>true</code> if target file
         * should be removed on uninstall, <code>false</code> if target file should not
         * be removed on uninstall.
         */
        void setRemoveOnUninstall(bool removeOnUninstall);

        /**
         * Create a new XML element to update related to this XML File update set.
         *
         * @param xPath location of the XML element to update in the target file
         * @throws <code>DuplicateKeyException</code> if element to update
         * already exists
         * @return an XML element update object
         */
        IDimXmlElementUpdate createXmlElementUpdate(string xPath);

        /**
         * Return an encapsulated XML element update with the specified name.
         *
         * <br>If a element update cannot be found, <code>null</code> is returned.
         *
         * @param xPath
         * @return the <code>IDimXmlElementUpdate</code> with the specfied name,
         * if found; otherwise <code>null</code>
         */
        IDimXmlElementUpdate getXmlElementUpdate(string xPath);

        /**
         * Delete an encapsulated XML element update.
         *
         * <br>If an encapsulated XML element update with the specified name
         * cannot be found, <code>DimException</code> is thrown.
         *
         * @param attribUpdate an XML element update object
         * @throws com.minonex.dim.DimException if any exception occurs
         */
        void deleteXmlElementUpdate(IDimXmlElementUpdate attribUpdate);

        /**
         * Return the set of encapsulated XML element updates.
         *
         * @return array of XML element update objects
         */
        IDimXmlElementUpdate[] getXmlElementUpdates();
    }
}
