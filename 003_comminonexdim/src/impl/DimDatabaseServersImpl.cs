/*
 * Holds the SQL script sets of the databaseServers element in a cache keyed by UUID. parse sends
 * each child through DimConfigurationSetFactory but keeps only SQL script sets. The create, get,
 * delete and list methods all work on that same cache through inherited helpers, and write emits
 * content only when the cache is non-empty.
 */
using System;
using System.ComponentModel;
using com.minonex.dim;
using com.minonex.dim.factory;
using System.Runtime.InteropServices;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.util;
namespace com.minonex.dim.impl {
    [ComVisible(false)]
    [JavaInterfaces("1;com/minonex/dim/IDimDatabaseServers;")]
    [JavaFlags(32)]
    public class DimDatabaseServersImpl :AbstractDimConfigurableEntity, IDimDatabaseServers{
        [JavaFlags(25)]
        public static String ELEMENT_NAME = "databaseServers";
        private DimConfigurationSetCache scriptSetCache;
        [JavaFlags(4)]
        public DimDatabaseServersImpl(DeveloperInstallationManifestImpl dim):base(dim){
            initializeFields();
        }
        [JavaFlags(4)]
        public override String getElementName(){
            return "databaseServers";
        }
        [JavaThrownExceptions("1;com/minonex/dim/factory/DimParseException;")]
        [JavaFlags(4)]
        public override void parse(IDimXmlNode node){
            Enumeration children=node.children();
            while (children.hasMoreElements()){
                IDimXmlNode child=(IDimXmlNode)children.nextElement();
                String elemName=child.getLocalName();
                if (elemName!=null){
                    // Every named child is built and parsed by the generic factory. An unknown
                    // element name therefore fails the whole parse, while a known set of another
                    // type is parsed and then discarded.
                    IDimConfigurationSet configSet=DimConfigurationSetFactory.parseConfigurationSet(child,getDimImpl(),this);
                    if (configSet is DimSQLScriptSetImpl){
                        try {
                            // A repeated UUID among the script sets becomes a DimParseException.
                            scriptSetCache.store(configSet);
                        }
                        catch (DuplicateKeyException dke) {
                            throw new DimParseException(dke);
                        }
                    }
                }
            }
        }
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
        public virtual IDimSQLScriptSet createSQLScriptSet()
        {
            // A fresh UUID from DimUtils.createUuid is passed to the overload below.
            return createSQLScriptSet(DimUtils.createUuid());
        }

        [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
        public virtual IDimSQLScriptSet createSQLScriptSet(string uuid)
        {
            try
            {
                // The new set is created with this object as parent and stored through the
                // inherited helper. Any failure goes to handleAsDuplicateKeyException, and null is
                // returned only if that handler does not throw.
                return (IDimSQLScriptSet)storeConfigurationSet(new DimSQLScriptSetImpl(uuid, getDimImpl(), this), scriptSetCache);
            }
            catch (System.Exception e)
            {
                handleAsDuplicateKeyException(java.lang.Throwable.wrap(e));
                return null;
            }
        }

        public virtual IDimSQLScriptSet getSQLScriptSet(string uuid)
        {
            return (IDimSQLScriptSet)scriptSetCache.retrieve(uuid);
        }

        [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DimException;")]
        public virtual void deleteSQLScriptSet(IDimSQLScriptSet set)
        {
            deleteConfigurationSet(set, scriptSetCache);
        }

        public virtual IDimSQLScriptSet[] getSQLScriptSets()
        {
            // The array passed in is sized to the current cache count and typed as
            // IDimSQLScriptSet[], so the result can be cast back to that type.
            return (IDimSQLScriptSet[])getConfigurationSets(scriptSetCache, new IDimSQLScriptSet[scriptSetCache.size()]);
        }

        [JavaFlags(4)]
        public override bool shouldWrite(){
            // With no script sets, the element is not written at all.
            int count=scriptSetCache.size();
            return count>0;
        }
        [JavaThrownExceptions("1;com/minonex/dim/factory/DimWriteException;")]
        [JavaFlags(4)]
        public override void write(IDimXmlTextWriter writer){
            Enumeration elements=scriptSetCache.elements();
            while (elements.hasMoreElements()){
                // Each set is wrapped in its own element named by getElementName and writes its
                // own attributes and content.
                DimSQLScriptSetImpl set=(DimSQLScriptSetImpl)elements.nextElement();
                writer.writeStartElement(set.getElementName());
                set.write(writer);
                writer.writeEndElement();
            }
        }
        [JavaFlags(32770)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private  void initializeFields(){
            scriptSetCache=new DimConfigurationSetCache();
        }
    }
}
