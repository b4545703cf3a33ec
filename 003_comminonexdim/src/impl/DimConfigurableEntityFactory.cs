/*
 * Builds a configurable entity from an XML node by choosing the implementation class from the
 * node's local name, then lets that entity parse the node itself. Six names are recognised:
 * fileSystem, environment, windowsRegistry, security, databaseServers and webServers.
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
    public class DimConfigurableEntityFactory :System.Object{
        [JavaFlags(12)]
        [JavaThrownExceptions("1;com/minonex/dim/factory/DimParseException;")]
        public static IDimConfigurableEntity parseConfigurableEntity(IDimXmlNode node,DeveloperInstallationManifestImpl dim){
            AbstractDimConfigurableEntity entity=null;
            String name=node.getLocalName();
            if (StringImpl.equals(name,"fileSystem")){
                entity=new DimFileSystemImpl(dim);
            }
            else if (StringImpl.equals(name,"environment")){
                entity=new DimEnvironmentImpl(dim);
            }
            else if (StringImpl.equals(name,"windowsRegistry")){
                entity=new DimWindowsRegistryImpl(dim);
            }
            else if (StringImpl.equals(name,"security")){
                entity=new DimSecurityImpl(dim);
            }
            else if (StringImpl.equals(name,"databaseServers")){
                entity=new DimDatabaseServersImpl(dim);
            }
            else if (StringImpl.equals(name,"webServers")){
                entity=new DimWebServersImpl(dim);
            }
            // An unrecognised or differently cased name leaves entity null. It is reported with
            // the name as the only substitution.
            if (entity==null){
                String[] substitutions=new String[1];
                substitutions[0]=name;
                throw new DimParseException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources","parseError.unknownConfigurableEntityNode",substitutions));
            }
            // Parsing happens after construction, so a DimParseException from the entity's own
            // parse reaches the caller as thrown.
            entity.parse(node);
            return entity;
        }
	    [JavaFlags(0)]
		public DimConfigurableEntityFactory(){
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
