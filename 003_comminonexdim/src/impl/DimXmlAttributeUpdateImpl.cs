/*
 * Models one attribute change inside an XML element update: an attribute name, the value to use,
 * and which operation applies at install and at uninstall. parse reads these from an XML node. It
 * fails on a blank name, on a missing value, or on an operation string that matches none of the
 * three known types. write emits the same attributes back, passing each operation's default
 * alongside it. All four fields are assigned together through configureObject, so a parse that
 * throws leaves the object's earlier state as it was. The name also keys this object in its owning
 * element update's cache, so setName goes through changeUniqueIdentifier before changing it.
 */
using System;
using System.ComponentModel;
namespace com.minonex.dim.impl
{
	using com.minonex.dim;
	using com.minonex.dim.factory;
	[com.ms.vjsharp.cor.JavaInterfaces("1;com/minonex/dim/IDimXmlAttributeUpdate;")]
	[System.Runtime.InteropServices.ComVisibleAttribute(false)]
	[com.ms.vjsharp.cor.JavaFlags(0x20)]
	public class DimXmlAttributeUpdateImpl:AbstractDimObject, IDimXmlAttributeUpdate
	{
		/// <summary>
		/// Operation used at install when the installOperation attribute is absent; parse,
		/// initializeFields and write all use this value.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(0x1A)]
		private static XmlAttributeUpdateOperationType DEFAULT_INSTALL_OPERATION_TYPE_VALUE = XmlAttributeUpdateOperationType.CREATE;
		
		/// <summary>
		/// Uninstall counterpart of the install default, used the same way for the
		/// uninstallOperation attribute.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(0x1A)]
		private static XmlAttributeUpdateOperationType DEFAULT_UNINSTALL_OPERATION_TYPE_VALUE = XmlAttributeUpdateOperationType.REMOVE;
		
        /// <summary>
        /// Key of this object in the parent's attribute cache; parse and setName both reject a null
        /// or whitespace-only name.
        /// </summary>
        private string name;
		
        /// <summary>
        /// May be empty, but is not null after a successful parse or setValue.
        /// </summary>
        private string value;
		
        private XmlAttributeUpdateOperationType installOperationType;
		
        private XmlAttributeUpdateOperationType uninstallOperationType;

		// ==============================
        // Constructors
        // ==============================

        [com.ms.vjsharp.cor.JavaFlags(0x4)]
        public DimXmlAttributeUpdateImpl(DeveloperInstallationManifestImpl dim, AbstractDimObject parent):this("", "", dim, parent)
        {
        }

        /// <summary>
        /// Main constructor; the other constructor delegates here with empty name and value, which
        /// parse then replaces. initializeFields runs first, and configureObject then sets all four
        /// fields, assigning the same operation defaults again.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(0x4)]
        public DimXmlAttributeUpdateImpl(System.String name, System.String value, DeveloperInstallationManifestImpl dim, AbstractDimObject parent):base(dim, parent)
        {
            initializeFields();
            configureObject(name, value, DEFAULT_INSTALL_OPERATION_TYPE_VALUE, DEFAULT_UNINSTALL_OPERATION_TYPE_VALUE);
        }

		// ==============================
        // Object Methods
        // ==============================

        private void  configureObject(System.String name, System.String value, XmlAttributeUpdateOperationType installOperationType, XmlAttributeUpdateOperationType uninstallOperationType)
        {
            // Assigns all four fields at once; called from the constructor and at the very end of
            // parse.
            this.name = name;
            this.value = value;
            this.installOperationType = installOperationType;
            this.uninstallOperationType = uninstallOperationType;
        }

        [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/factory/DimParseException;")]
        [com.ms.vjsharp.cor.JavaFlags(0x4)]
        public override void  parse(IDimXmlNode node)
        {
            // Results are gathered in locals, so nothing reaches the fields until every check
            // below has passed. A null name or value means that attribute was not seen.
            System.String name = null;
            System.String value = null;
            XmlAttributeUpdateOperationType installOperationType = DEFAULT_INSTALL_OPERATION_TYPE_VALUE;
            XmlAttributeUpdateOperationType uninstallOperationType = DEFAULT_UNINSTALL_OPERATION_TYPE_VALUE;
            // Attributes are matched by local name using case-sensitive String.Equals. Any
            // attribute other than the four below is ignored, and if a name occurs more than once,
            // the last occurrence wins.
            java.util.Enumeration enumeration = node.attributes();
            
            IDimXmlAttribute attrib; 
            System.String s;
            System.String installOperation;
            System.String uninstallOperation;
            System.String[] array;
            
            while(enumeration.hasMoreElements())
            {
                attrib = ((IDimXmlAttribute)enumeration.nextElement());
                s = attrib.getLocalName();
                if (System.String.Equals(s, "name"))
                {
		            name = attrib.getValue();
	            }
	            else if(System.String.Equals(s, "value"))
	            {
		            value = attrib.getValue();
	            }
                else if(System.String.Equals(s, "installOperation"))
	            {
		            installOperation = attrib.getValue();

                    // The raw text must equal one of the three types' XML strings exactly; each
                    // candidate is tried in turn.
                    if(System.String.Equals(XmlAttributeUpdateOperationType.CREATE.getXmlString(), installOperation))
		            {
			            installOperationType = XmlAttributeUpdateOperationType.CREATE;
		            }
                    else if(System.String.Equals(XmlAttributeUpdateOperationType.APPEND.getXmlString(), installOperation))
		            {
			            installOperationType = XmlAttributeUpdateOperationType.APPEND;
		            }
                    else if(System.String.Equals(XmlAttributeUpdateOperationType.REMOVE.getXmlString(), installOperation))
		            {
			            installOperationType = XmlAttributeUpdateOperationType.REMOVE;
		            }
		            else
		            {
			            // No match: the error gets the attribute name and the rejected text, so an
			            // unrecognised installOperation value v gives parameters
			            // ["installOperation", v].
			            array = new System.String[2];
			            array[0] = s;
			            array[1] = installOperation;
			            throw new com.minonex.dim.factory.DimParseException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "parseError.invalidEnumerationValue", array));
		            }
	            }
	            else if(System.String.Equals(s, "uninstallOperation"))
	            {
		            uninstallOperation = attrib.getValue();
		            // Same exact matching as for installOperation, applied to the uninstall
		            // attribute.
		            if(System.String.Equals(XmlAttributeUpdateOperationType.CREATE.getXmlString(), uninstallOperation))
		            {
			            uninstallOperationType = XmlAttributeUpdateOperationType.CREATE;
		            }
                    else if(System.String.Equals(XmlAttributeUpdateOperationType.APPEND.getXmlString(), uninstallOperation))
		            {
			            uninstallOperationType = XmlAttributeUpdateOperationType.APPEND;
		            }
                    else if(System.String.Equals(XmlAttributeUpdateOperationType.REMOVE.getXmlString(), uninstallOperation))
		            {
			            uninstallOperationType = XmlAttributeUpdateOperationType.REMOVE;
		            }
		            else
		            {
			            array = new System.String[2];
			            array[0] = s;
			            array[1] = uninstallOperation;
			            throw new com.minonex.dim.factory.DimParseException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "parseError.invalidEnumerationValue", array));
		            }
	            }
            }
            // A name that trims to nothing counts as missing; name="  " yields parameters [element
            // local name, "name"].
            if(name == null || com.ms.vjsharp.lang.StringImpl.length(com.ms.vjsharp.lang.StringImpl.trim(name))==0)
            {
	            array = new System.String[2];
	            array[0] = node.getLocalName();
	            array[1] = "name";
	            throw new com.minonex.dim.factory.DimParseException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "parseError.missingAttribute", array));
            }
            // Only absence is checked for value, so value="" is accepted.
            if(value == null)
            {
	            array = new System.String[2];
	            array[0] = node.getLocalName();
	            array[1] = "value";
	            throw new com.minonex.dim.factory.DimParseException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "parseError.missingAttribute", array));
            }
            // Reached only when every check has passed.
            configureObject(name, value, installOperationType, uninstallOperationType);
        }

        [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
        public virtual void setName(string name)
        {
            try
            {
                // The argument error is thrown inside the try, so an invalid name also reaches the
                // catch below.
                if (name == null || com.ms.vjsharp.lang.StringImpl.trim(name).Length == 0)
                    throw new java.lang.IllegalArgumentException(com.minonex.dim.impl.LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.empty", new string[] { "name" }));
                // Called with the new and old names before the field changes, so if it throws, the
                // field keeps its previous name.
                changeUniqueIdentifier(name, this.name, "name");
                this.name = name;
            }
            catch (System.Exception e)
            {
                // Every exception from the try, including the argument error above, is passed to
                // handleAsDuplicateKeyException.
                handleAsDuplicateKeyException(java.lang.Throwable.wrap(e));
            }
        }

        public virtual System.String getName()
        {
            return name;
        }

        public virtual void setValue(string value)
        {
            // Unlike setName, an empty or blank value is allowed; only null is refused.
            if (value == null)
                throw new java.lang.IllegalArgumentException(com.minonex.dim.impl.LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.null", new string[] { "value" }));
            this.value = value;
        }

        public virtual System.String getValue()
        {
            return value;
        }

        public virtual void setInstallOperationType(XmlAttributeUpdateOperationType installOperationType)
        {
            // A null operation type is refused, so write can always call getXmlString on it.
            if (installOperationType == null)
                throw new java.lang.IllegalArgumentException(com.minonex.dim.impl.LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.null", new string[] { "installOperationType" }));
            this.installOperationType = installOperationType;
        }

        public virtual XmlAttributeUpdateOperationType getInstallOperationType()
        {
            return installOperationType;
        }

        public virtual void setUninstallOperationType(XmlAttributeUpdateOperationType uninstallOperationType)
        {
            if (uninstallOperationType == null)
                throw new java.lang.IllegalArgumentException(com.minonex.dim.impl.LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.null", new string[] { "uninstallOperationType" }));
            this.uninstallOperationType = uninstallOperationType;
        }

        public virtual XmlAttributeUpdateOperationType getUninstallOperationType()
        {
            return uninstallOperationType;
        }

        [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/factory/DimWriteException;")]
        [com.ms.vjsharp.cor.JavaFlags(0x4)]
        public override void  write(IDimXmlTextWriter writer)
        {
            // name and value are written as required attributes, matching the checks in parse.
            writer.writeRequiredAttributeString("name", name);
            writer.writeRequiredAttributeString("value", value);
            // Each operation attribute is written together with its default's XML string. This
            // mirrors parse, which falls back to the same defaults when the attribute is absent.
            writer.writeAttributeString("installOperation", installOperationType.getXmlString(), DEFAULT_INSTALL_OPERATION_TYPE_VALUE.getXmlString());
            writer.writeAttributeString("uninstallOperation", uninstallOperationType.getXmlString(), DEFAULT_UNINSTALL_OPERATION_TYPE_VALUE.getXmlString());
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [com.ms.vjsharp.cor.JavaFlags(0x8002)]
        private void  initializeFields()
        {
            // Runs from the constructor, before configureObject.
            installOperationType = DEFAULT_INSTALL_OPERATION_TYPE_VALUE;
            uninstallOperationType = DEFAULT_UNINSTALL_OPERATION_TYPE_VALUE;
        }
	}
}
