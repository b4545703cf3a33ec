/*
 * Creates a dependency from an XML node. Only the DIMDependency element name is recognised; it
 * produces a DimDimDependencyImpl, which then parses the node itself.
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
    public class DimDependencyFactory :System.Object{
        [JavaFlags(12)]
        [JavaThrownExceptions("1;com/minonex/dim/factory/DimParseException;")]
        public static IDimDependency parseDependency(IDimXmlNode node,DeveloperInstallationManifestImpl dim){
            AbstractDimDependency dependency=null;
            String name=node.getLocalName();
            if (StringImpl.equals(name,"DIMDependency")){
                dependency=new DimDimDependencyImpl(dim);
            }
            // Any other name is reported as an unknown dependency node, with the name substituted.
            if (dependency==null){
                String[] substitutions=new String[1];
                substitutions[0]=name;
                throw new DimParseException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources","parseError.unknownDependencyNode",substitutions));
            }
            ((AbstractExtensibleDimObject)dependency).parse(node);
            return dependency;
        }
	    [JavaFlags(0)]
		public DimDependencyFactory(){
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
