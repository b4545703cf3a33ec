/*
 * Abstract base for a name/value/description entry whose XML element names are supplied by
 * subclasses through the three abstract get*ElementName methods. Parsing ignores attributes and
 * reads the inner text of the three child elements. validateParse then requires a non-blank name
 * that passes DimUtils.isValidIdExpression, plus a non-null value. setNameInternal re-keys the
 * entry in the cache that holds it before storing the new name. Writing always emits name and
 * value, and emits description only when it is non-null.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

using com.ms.vjsharp.cor;
using com.minonex.dim;
using com.minonex.dim.factory;
using com.minonex.dim.i18n;

namespace com.minonex.dim.impl
{
    [ComVisibleAttribute(false)]
    public abstract class AbstractDimNameValuePair : AbstractExtensibleDimObject
        
    {
        /// <summary>
        /// Never assigned in this class, so value starts null. validateParse then fails unless a
        /// value element was read.
        /// </summary>
        [JavaFlags(26)]
        private static String DEFAULT_VALUE_VALUE;

        /// <summary>
        /// Never assigned here, so description starts null and is omitted on write until set.
        /// </summary>
        [JavaFlags(26)]
        private static String DEFAULT_DESCRIPTION_VALUE;

        private String name;

        private String value;

        private String description;

        /// <summary>
        /// Name starts as "", which validateParse rejects, so parsing has to supply a name element.
        /// </summary>
        [JavaFlags(4)]
        public AbstractDimNameValuePair(DeveloperInstallationManifestImpl dim, AbstractDimObject parent)
            : base(dim, parent)
        {
            initAbstractDimNameValuePair();

            name = "";
        }

        /// <summary>
        /// Stores the given name without the checks that setNameInternal applies.
        /// </summary>
        [JavaFlags(4)]
        public AbstractDimNameValuePair(String name, DeveloperInstallationManifestImpl dim, AbstractDimObject parent)
            : base(dim, parent)
        {
            initAbstractDimNameValuePair();

            this.name = name;
        }

        /// <summary>
        /// Attributes are not read, and the base parseAttribute is not called.
        /// </summary>
        [JavaThrownExceptions("1;com/minonex/dim/factory/DimParseException;")]
        [JavaFlags(4)]
        public override void parseAttribute(IDimXmlAttribute attrib)
        {
        }

        /// <summary>
        /// The three element names are fetched once per child. If two getters return the same name,
        /// the first matching branch wins. A repeated element overwrites the earlier text.
        /// </summary>
        [JavaThrownExceptions("1;com/minonex/dim/factory/DimParseException;")]
        [JavaFlags(4)]
        public override void parseChildNode(IDimXmlNode child)
        {
            String nameElement = getNameElementName();
            String valueElement = getValueElementName();
            String descriptionElement = getDescriptionElementName();

            String localName = child.getLocalName();
            if (localName != null)
            {
                if (localName == nameElement)
                {
                    name = child.getInnerText();
                }
                else if (localName == valueElement)
                {
                    value = child.getInnerText();
                }
                else if (localName == descriptionElement)
                {
                    description = child.getInnerText();
                }
            }
		}

        /// <summary>
        /// The name is checked first for blankness and then against DimUtils.isValidIdExpression.
        /// The value only has to be non-null, so an empty value element passes. Errors report the
        /// node's local name and the expected element name.
        /// </summary>
        [JavaThrownExceptions("1;com/minonex/dim/factory/DimParseException;")]
        [JavaFlags(4)]
        public override void validateParse(IDimXmlNode baseNode)
        {
            if ((name == null) || (name.Trim().Length == 0)) 
                throw new DimParseException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "parseError.missingChild", new String[] {baseNode.getLocalName(), getNameElementName()}));
				
            if (!DimUtils.isValidIdExpression(name))
				throw new DimParseException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidIdExpression", new String[] {getNameElementName(), name}));
				
            if (value == null)
				throw new DimParseException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "parseError.missingChild", new String[] {baseNode.getLocalName(), getValueElementName()}));
				
		}

        [JavaFlags(4)]
        public virtual String getNameInternal(String nameVarName)
        {
            return name;
        }
        [JavaFlags(4)]
        public virtual String getValueInternal(String valueVarName)
        {
            return value;
        }
        [JavaFlags(4)]
        public virtual String getDescriptionInternal(String descriptionVarName)
        {
            return description;
        }
        /// <summary>
        /// Checks run before any change. changeUniqueIdentifier re-keys the entry in its cache, if
        /// it is in one, and may throw DuplicateKeyException. The field is assigned only after that
        /// succeeds, so a failure leaves the old name in place. Every exception goes through
        /// handleAsDuplicateKeyException.
        /// </summary>
        [JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
        [JavaFlags(4)]
        public virtual void setNameInternal(String name, String nameVarName)
        {
            try
            {
                if ((name == null) || (name.Trim().Length == 0))
                    throw new java.lang.IllegalArgumentException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.empty", new String[] {nameVarName}));
                if (!DimUtils.isValidIdExpression(name))
                    throw new java.lang.IllegalArgumentException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidIdExpression", new String[] {nameVarName, name}));
                changeUniqueIdentifier(name, this.name, nameVarName);
                this.name = name;
            }
            catch (System.Exception e)
            {
                handleAsDuplicateKeyException(java.lang.Throwable.wrap(e));
            }
        }
        /// <summary>
        /// Only null is rejected; an empty string is accepted as a value.
        /// </summary>
        [JavaFlags(4)]
        public virtual void setValueInternal(String value, String valueVarName)
        {
            if (value == null)
                throw new java.lang.IllegalArgumentException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.null", new String[] {valueVarName}));
            this.value = value;
        }
        /// <summary>
        /// Any string, null included, is accepted. Null means no description element is written.
        /// </summary>
        [JavaFlags(4)]
        public virtual void setDescriptionInternal(String description, String descriptionVarName)
        {
            this.description = description;
        }

        /// <summary>
        /// Writes nothing, matching parseAttribute, which reads no attributes.
        /// </summary>
        [JavaThrownExceptions("1;com/minonex/dim/factory/DimWriteException;")]
        [JavaFlags(4)]
        public override void writeAttributes(IDimXmlTextWriter writer)
        {
        }

        /// <summary>
        /// Name and value are always written under the subclass's element names, while description
        /// is written only when it is non-null.
        /// </summary>
        [JavaThrownExceptions("1;com/minonex/dim/factory/DimWriteException;")]
        [JavaFlags(4)]
        public override void writeInternal(IDimXmlTextWriter writer)
        {
            writer.writeStartElement(getNameElementName());
            writer.writeString(name);
            writer.writeEndElement();

            writer.writeStartElement(getValueElementName());
            writer.writeString(value);
            writer.writeEndElement();

            if (description != null)
            {
                writer.writeStartElement(getDescriptionElementName());
                writer.writeString(description);
                writer.writeEndElement();
            }

        }

        [JavaFlags(1028)]
        public abstract String getNameElementName();

        [JavaFlags(1028)]
        public abstract String getValueElementName();

        [JavaFlags(1028)]
        public abstract String getDescriptionElementName();

        /// <summary>
        /// Both fields take the static defaults, which stay null because the class never assigns
        /// them.
        /// </summary>
        [JavaFlags(32770)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		private void initAbstractDimNameValuePair()
		{
			value = DEFAULT_VALUE_VALUE;
			description = DEFAULT_DESCRIPTION_VALUE;
		}
    }
}
