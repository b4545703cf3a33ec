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
        public static String ELEMENT_NAME;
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
                    IDimConfigurationSet configSet=DimConfigurationSetFactory.parseConfigurationSet(child,getDimImpl(),this);
                    if (configSet is DimSQLScriptSetImpl){
                        try {
                            scriptSetCache.store(configSet);
                        }
                        catch (DuplicateKeyException dke) {
                            throw new DimParseException(dke);
                        }
                    }
                }
            }
        }
        [JavaFlags(4)]
        public override bool shouldWrite(){
            int count=scriptSetCache.size();
            return count>0;
        }
        [JavaThrownExceptions("1;com/minonex/dim/factory/DimWriteException;")]
        [JavaFlags(4)]
        public override void write(IDimXmlTextWriter writer){
            Enumeration elements=scriptSetCache.elements();
            while (elements.hasMoreElements()){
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
