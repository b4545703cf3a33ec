/*
 * Turns an XML node into a configuration set by mapping its local name to one of twelve
 * implementation classes. Each class is constructed with the manifest and the parent object, and
 * the new set then parses the node. Names are matched exactly, including mixed case such as
 * ASCIIFileUpdateSet and SQLScriptSet.
 */
using System;
using com.minonex.dim;
using com.minonex.dim.factory;
using System.Runtime.InteropServices;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
namespace com.minonex.dim.impl {
    [ComVisible(false)]
    [JavaFlags(32)]
    public class DimConfigurationSetFactory :System.Object{
        [JavaFlags(12)]
        [JavaThrownExceptions("1;com/minonex/dim/factory/DimParseException;")]
        public static IDimConfigurationSet parseConfigurationSet(IDimXmlNode node,DeveloperInstallationManifestImpl dim,AbstractDimObject parent){
            AbstractDimConfigurationSet configSet=null;
            String name=node.getLocalName();
            if (StringImpl.equals(name,"fileSet")){
                configSet=(AbstractDimConfigurationSet)new DimFileSetImpl(dim,parent);
            }
            else if (StringImpl.equals(name,"deviceDriver")){
                configSet=(AbstractDimConfigurationSet)new DimDeviceDriverImpl(dim,parent);
            }
            else if (StringImpl.equals(name,"dotNetAssembly")){
                configSet=(AbstractDimConfigurationSet)new DimDotNetAssemblyImpl(dim,parent);
            }
            else if (StringImpl.equals(name,"windowsService")){
                configSet=(AbstractDimConfigurationSet)new DimWindowsServiceImpl(dim,parent);
            }
            else if (StringImpl.equals(name,"fileTypeAssociationSet")){
                configSet=(AbstractDimConfigurationSet)new DimFileTypeAssociationSetImpl(dim,parent);
            }
            else if (StringImpl.equals(name,"ASCIIFileUpdateSet")){
                configSet=(AbstractDimConfigurationSet)new DimASCIIFileUpdateSetImpl(dim,parent);
            }
            else if (StringImpl.equals(name,"XMLFileUpdateSet")){
                // The element name XMLFileUpdateSet maps to DimXmlFileUpdateSetImpl, whose name is
                // cased differently.
                configSet=(AbstractDimConfigurationSet)new DimXmlFileUpdateSetImpl(dim,parent);
            }
            else if (StringImpl.equals(name,"environmentVariableSet")){
                configSet=(AbstractDimConfigurationSet)new DimEnvironmentVariableSetImpl(dim,parent);
            }
            else if (StringImpl.equals(name,"windowsRegistryDataSet")){
                configSet=(AbstractDimConfigurationSet)new DimWindowsRegistryDataSetImpl(dim,parent);
            }
            else if (StringImpl.equals(name,"securityUpdateSet")){
                configSet=(AbstractDimConfigurationSet)new DimSecurityUpdateSetImpl(dim,parent);
            }
            else if (StringImpl.equals(name,"SQLScriptSet")){
                configSet=(AbstractDimConfigurationSet)new DimSQLScriptSetImpl(dim,parent);
            }
            else if (StringImpl.equals(name,"IISVirtualDirectorySet")){
                configSet=(AbstractDimConfigurationSet)new DimIISVirtualDirectorySetImpl(dim,parent);
            }
            // An unknown name is reported with the name substituted, and no set is created for it.
            if (configSet==null){
                String[] substitutions=new String[1];
                substitutions[0]=name;
                throw new DimParseException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources","parseError.unknownConfigurationSetNode",substitutions));
            }
            ((AbstractExtensibleDimObject)configSet).parse(node);
            return configSet;
        }
	    [JavaFlags(0)]
		public DimConfigurationSetFactory(){
		}
        [JavaFlags(32772)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual Object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        [JavaFlags(32769)]
        public override String ToString() {
            return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
        }
	}
}
