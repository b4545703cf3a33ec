/*
 * Base for manifest objects that read and write themselves in pieces. parse hands every XML
 * attribute to parseAttribute, then every child node to parseChildNode, and only afterwards calls
 * validateParse on the same node, so subclasses can check values gathered from both. write calls
 * writeAttributes and then writeInternal.
 */
namespace com.minonex.dim.impl {
    using com.minonex.dim;
    using System.Runtime.InteropServices;
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    using com.minonex.dim.factory;
    
    
    [ComVisible(false)]
    [JavaFlags(1056)]
    public abstract class AbstractExtensibleDimObject : AbstractDimObject {
        
        private string id;

        [JavaFlags(4)]
        public AbstractExtensibleDimObject(DeveloperInstallationManifestImpl dim, AbstractDimObject parent) : 
                base(dim, parent) {
        }

        [JavaFlags(1028)]
        public abstract string getElementName();
        
        [JavaFlags(1028)]
        [JavaThrownExceptions("1;com/minonex/dim/factory/DimParseException;")]
        public abstract void parseAttribute(IDimXmlAttribute attrib);
        
        [JavaFlags(1028)]
        [JavaThrownExceptions("1;com/minonex/dim/factory/DimParseException;")]
        public abstract void parseChildNode(IDimXmlNode node);
        
        /// <summary>
        /// A DimParseException from any step ends the walk, so validateParse runs only when every
        /// attribute and child has been handled without error.
        /// </summary>
        [JavaThrownExceptions("1;com/minonex/dim/factory/DimParseException;")]
        [JavaFlags(4)]
        public override void parse(IDimXmlNode node) { // throws DimParseException
            java.util.Enumeration attributes = node.attributes();
            {
                while (attributes.hasMoreElements()) {
                    this.parseAttribute((IDimXmlAttribute)attributes.nextElement());
                }
            }
            java.util.Enumeration children = node.children();
            {
                while (children.hasMoreElements()) {
                    this.parseChildNode((IDimXmlNode)children.nextElement());
                }
            }
            this.validateParse(node);
        }
        
        [JavaFlags(1028)]
        [JavaThrownExceptions("1;com/minonex/dim/factory/DimParseException;")]
        public abstract void validateParse(IDimXmlNode baseNode);
        
        /// <summary>
        /// Writes no element start or end itself. It relies on the subclass hooks being called in
        /// this order, attributes first.
        /// </summary>
        [JavaThrownExceptions("1;com/minonex/dim/factory/DimWriteException;")]
        [JavaFlags(4)]
        public override void write(IDimXmlTextWriter writer) { // throws DimWriteException
            this.writeAttributes(writer);
            this.writeInternal(writer);
        }
        
        [JavaFlags(1028)]
        [JavaThrownExceptions("1;com/minonex/dim/factory/DimWriteException;")]
        public abstract void writeAttributes(IDimXmlTextWriter writer);
        
        [JavaFlags(1028)]
        [JavaThrownExceptions("1;com/minonex/dim/factory/DimWriteException;")]
        public abstract void writeInternal(IDimXmlTextWriter writer);
    }
}
