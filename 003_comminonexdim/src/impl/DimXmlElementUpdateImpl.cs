/*
 * Represents one element-level change to an XML file. It holds an XPath identifying the element,
 * optional element content, flags for creating the element on install and removing it on
 * uninstall, and a set of attribute updates keyed by attribute name. parse reads the XPath and
 * flags from the node's attributes, then walks the child nodes. For each XMLAttribute child it
 * builds a DimXmlAttributeUpdateImpl and stores it in the cache, where a repeated name becomes a
 * parse error. write produces the same shape: attributes, one XMLAttribute element per cached
 * update, then elementContent if present. Deletion cascades: validateDeletion and delete call the
 * base first and then act on every cached attribute update.
 */
using System;
using System.ComponentModel;
namespace com.minonex.dim.impl
{
	using com.minonex.dim;
	using com.minonex.dim.factory;
	[com.ms.vjsharp.cor.JavaInterfaces("1;com/minonex/dim/IDimXmlElementUpdate;")]
	[System.Runtime.InteropServices.ComVisibleAttribute(false)]
	[com.ms.vjsharp.cor.JavaFlags(0x20)]
	public class DimXmlElementUpdateImpl:AbstractDimObject, IDimXmlElementUpdate
	{
		
		// ==============================
        // Constructors
        // ==============================

        [com.ms.vjsharp.cor.JavaFlags(0x4)]
        public DimXmlElementUpdateImpl(DeveloperInstallationManifestImpl dim, AbstractDimObject parent):this("", dim, parent)
        {
        }

        /// <summary>
        /// initializeFields must run before anything touches the cache, because it creates
        /// attribUpdateCache, which parse and every attribute-update method use. The other
        /// constructor delegates here with an empty XPath that parse later replaces.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(0x4)]
        public DimXmlElementUpdateImpl(System.String name, DeveloperInstallationManifestImpl dim, AbstractDimObject parent):base(dim, parent)
        {
            initializeFields();
            configureObject(name, DEFAULT_ELEMENT_CONTENT_VALUE, true, true);
        }
		
		// ==============================
        // Fields
        // ==============================

		[com.ms.vjsharp.cor.JavaFlags(0x1A)]
		private static System.String DEFAULT_ELEMENT_CONTENT_VALUE;
		
		private const bool DEFAULT_CREATE_ON_INSTALL_VALUE = true;
		
		private const bool DEFAULT_REMOVE_ON_UNINSTALL_VALUE = true;
		
        /// <summary>
        /// Key of this object in the parent XML file update set's cache, which reads it through
        /// getXPath.
        /// </summary>
        private System.String xPath;
		
        /// <summary>
        /// Starts as DEFAULT_ELEMENT_CONTENT_VALUE, which has no initializer and is therefore null.
        /// While it is null, write emits no elementContent child.
        /// </summary>
        private System.String elementContent;
		
        /// <summary>
        /// Both flags start as true, the same default that write passes for them.
        /// </summary>
        private System.Boolean createOnInstall;
		
        private System.Boolean removeOnUninstall;
		
        /// <summary>
        /// Holds this element's attribute updates, keyed by each update's name.
        /// </summary>
        private DimXmlElementUpdateImpl.XmlAttributeUpdateCache attribUpdateCache;
		
		// ==============================
        // Object Methods
        // ==============================

        private void  configureObject(System.String xPath, System.String elementContent, System.Boolean createOnInstall, System.Boolean removeOnUninstall)
		{
			// Sets the four scalar fields together; the cache is not touched here.
			this.xPath = xPath;
			this.elementContent = elementContent;
			this.createOnInstall = createOnInstall;
			this.removeOnUninstall = removeOnUninstall;
		}

        [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/factory/DimParseException;")]
        [com.ms.vjsharp.cor.JavaFlags(0x4)]
        public override void  parse(IDimXmlNode node)
        {
            // data collects the XPath and data1 the content; flag and flag1 hold the create and
            // remove flags. Nothing is assigned to fields until the XPath check at the end passes.
            System.String data = null;
            System.String data1 = DEFAULT_ELEMENT_CONTENT_VALUE;
            System.Boolean flag = true;
            System.Boolean flag1 = true;
            java.util.Enumeration enumeration = node.attributes();
            while(enumeration.hasMoreElements())
            {
                IDimXmlAttribute attrib = ((IDimXmlAttribute) enumeration.nextElement());
                System.String s = attrib.getLocalName();
                // Comparison is case-sensitive, so the attribute must be spelled XPath; other
                // attributes are ignored.
                if(System.String.Equals(s, "XPath"))
		        {
                    data = attrib.getValue();
                }
                else if(System.String.Equals(s, "createOnInstall"))
                {
                    // Text is converted by DimUtils.convertStringToBoolean; when the attribute is
                    // absent, the default true stays.
                    flag = DimUtils.convertStringToBoolean(attrib.getValue());
                }
                else if(System.String.Equals(s, "removeOnUninstall"))
                {
                    flag1 = DimUtils.convertStringToBoolean(attrib.getValue());
                }
            }

            // The same variable is reused for the pass over child nodes.
            enumeration = node.children();
            while(enumeration.hasMoreElements())
            {
                IDimXmlNode node1= ((IDimXmlNode)enumeration.nextElement());
		        System.String s1 = node1.getLocalName();
		        if(System.String.Equals(s1, "elementContent"))
		        {
			        // If there are several elementContent children, the inner text of the last one
			        // wins.
			        data1 = node1.getInnerText();
                }
                else if(System.String.Equals(s1, "XMLAttribute"))
		        {
			        // Each update is created with this element as its parent and parsed before
			        // being stored. An error from the child's own parse therefore propagates
			        // before the cache is touched.
			        DimXmlAttributeUpdateImpl dimXmlAttributeUpdateImpl = new DimXmlAttributeUpdateImpl(getDimImpl(), this);
			        dimXmlAttributeUpdateImpl.parse(node1);
			        try
			        {
                        // store rejects a second update with the same name, such as two
                        // XMLAttribute children both named id; the DuplicateKeyException is
                        // wrapped as a DimParseException.
                        attribUpdateCache.store(dimXmlAttributeUpdateImpl);
			        }
			        catch(DuplicateKeyException ex)
			        {
				        throw new com.minonex.dim.factory.DimParseException(ex);
			        }
		        }
            }

            // Checked after the children, so a child's parse error is reported before a missing
            // XPath; a value of "  " counts as missing.
            if(data == null || com.ms.vjsharp.lang.StringImpl.length(com.ms.vjsharp.lang.StringImpl.trim(data))==0)
            {
				System.String[] strParams = new System.String[2];
				strParams[0] = node.getLocalName();
				strParams[1] = "XPath";
				throw new com.minonex.dim.factory.DimParseException(
					LocalizedStringResolver.resolve(
						"com.minonex.dim.i18n.DimResources", 
						"parseError.missingAttribute", 
						strParams));
            }
			// Fields change only here, once the XPath is known to be present.
			configureObject(data, data1, flag, flag1);
        }

        [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DimException;")]
        [com.ms.vjsharp.cor.JavaFlags(0x4)]
        public override void  validateDeletion()
        {
            // The base check runs first, then each attribute update is checked. The first
            // exception stops the walk before anything is deleted.
            base.validateDeletion();
            java.util.Enumeration enumeration = attribUpdateCache.elements();
	        while(enumeration.hasMoreElements())
            {
                ((DimXmlAttributeUpdateImpl)enumeration.nextElement()).validateDeletion();
	        }
        }

        [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DimException;")]
        [com.ms.vjsharp.cor.JavaFlags(0x4)]
        public override void  delete()
        {
            // Base delete runs first, then each cached attribute update is deleted, and only then
            // is the cache emptied.
            base.delete();
            java.util.Enumeration enumeration = attribUpdateCache.elements();
			while(enumeration.hasMoreElements())
            {
                ((DimXmlAttributeUpdateImpl)(enumeration.nextElement())).delete();
            }
            attribUpdateCache.clear();
        }

        [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
        public virtual void setXPath(string xPath)
        {
            try
            {
                // As in the attribute update's setName, the argument error is thrown inside the
                // try and also ends up in handleAsDuplicateKeyException.
                if (xPath == null || com.ms.vjsharp.lang.StringImpl.trim(xPath).Length == 0)
                    throw new java.lang.IllegalArgumentException(com.minonex.dim.impl.LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.empty", new string[] { "xPath" }));
                // Called before the field changes, so a rejected XPath leaves the old one in
                // place.
                changeUniqueIdentifier(xPath, this.xPath, "xPath");
                this.xPath = xPath;
            }
            catch (System.Exception e)
            {
                handleAsDuplicateKeyException(java.lang.Throwable.wrap(e));
            }
        }

        public virtual System.String getXPath()
        {
            return xPath;
        }

        public virtual System.String getElementContent()
        {
            return elementContent;
        }

        /// <summary>
        /// Null is accepted and means no elementContent element is written.
        /// </summary>
        public virtual void  setElementContent(System.String elementContent)
        {
            this.elementContent = elementContent;
        }

        public virtual System.Boolean isCreateOnInstall()
        {
            return createOnInstall;
        }

        public virtual void setCreateOnInstall(System.Boolean createOnInstall)
        {
            this.createOnInstall = createOnInstall;
        }

        public virtual System.Boolean isRemoveOnUninstall()
        {
            return removeOnUninstall;
        }

        public virtual void setRemoveOnUninstall(System.Boolean removeOnUninstall)
        {
            this.removeOnUninstall = removeOnUninstall;
        }

        [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DimException;")]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DimException;")]
        public virtual void deleteAllXmlAttributeUpdates()
        {
            try
            {
                // The updates are copied into an array first because each deletion removes an
                // entry from the cache. If one deletion throws, earlier ones stay deleted and
                // later ones are not attempted.
                IDimXmlAttributeUpdate[] attribUpdates = getXmlAttributeUpdatesInternal();
                for (int i = 0; i < attribUpdates.Length; i++)
                    deleteXmlAttributeUpdateInternal(attribUpdates[i]);
            }
            catch (System.Exception e)
            {
                handleAsDimException(java.lang.Throwable.wrap(e));
            }
        }

        private void  deleteXmlAttributeUpdateInternal(IDimXmlAttributeUpdate attribUpdate)
        {
            // A null update, or one this element does not hold, is skipped without any error.
            if(attribUpdate != null && attribUpdateCache.contains(attribUpdate))
            {
		        ((DimXmlAttributeUpdateImpl)attribUpdate).validateDeletion();
		        // The order matters: validateDeletion may veto before anything changes, then the
		        // entry leaves the cache, then the object itself is deleted.
		        attribUpdateCache.remove(attribUpdate);
		        ((DimXmlAttributeUpdateImpl)attribUpdate).delete();
            }
        }

        private IDimXmlAttributeUpdate[] getXmlAttributeUpdatesInternal()
		{
			IDimXmlAttributeUpdate[] array;

            // The array is sized from size() and filled from the enumeration. Each call returns a
            // new array, so changing it does not alter the cache.
            int count = attribUpdateCache.size();
			array = new IDimXmlAttributeUpdate[count];

            int index=0;
            java.util.Enumeration enumeration = attribUpdateCache.elements();
	        while(enumeration.hasMoreElements())
            {
		        array[index++] = (IDimXmlAttributeUpdate) enumeration.nextElement();
	        }
	        return array;
        }

        [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
        public virtual IDimXmlAttributeUpdate createXmlAttributeUpdate(string name, string value)
        {
            try
            {
                // Same rules as the attribute update's own setters: the name must not be blank and
                // the value must not be null.
                if (name == null || com.ms.vjsharp.lang.StringImpl.trim(name).Length == 0)
                    throw new java.lang.IllegalArgumentException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.empty", new string[] { "name" }));
                if (value == null)
                    throw new java.lang.IllegalArgumentException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.null", new string[] { "value" }));
                DimXmlAttributeUpdateImpl obj = new DimXmlAttributeUpdateImpl(name, value, getDimImpl(), this);
                // store refuses a name already in the cache; that exception and the argument
                // errors all go to the catch.
                attribUpdateCache.store(obj);
                return obj;
            }
            catch (System.Exception e)
            {
                handleAsDuplicateKeyException(java.lang.Throwable.wrap(e));
                // Reached only if handleAsDuplicateKeyException returns instead of throwing; the
                // caller then gets null.
                return null;
            }
        }
        
        public virtual IDimXmlAttributeUpdate getXmlAttributeUpdate(string name)
        {
            // The name is used unchanged as the key, since the cache's generateKey returns its
            // input.
            return (IDimXmlAttributeUpdate)attribUpdateCache.retrieve(name);
        }
        
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DimException;")]
        public virtual void deleteXmlAttributeUpdate(IDimXmlAttributeUpdate attribUpdate)
        {
            try
            {
                // Shares the internal path, so a null or foreign update is skipped here too; any
                // other exception goes to handleAsDimException.
                deleteXmlAttributeUpdateInternal(attribUpdate);
            }
            catch (System.Exception e)
            {
                handleAsDimException(java.lang.Throwable.wrap(e));
            }
        }
        
        public virtual IDimXmlAttributeUpdate[] getXmlAttributeUpdates()
        {
            return getXmlAttributeUpdatesInternal();
        }
        
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/factory/DimWriteException;")]
        [com.ms.vjsharp.cor.JavaFlags(0x4)]
        public override void  write(IDimXmlTextWriter writer)
        {
            // XPath is required; both flags are written with true as their default.
            writer.writeRequiredAttributeString("XPath", xPath);
            writer.writeAttributeBoolean("createOnInstall", createOnInstall, true);
            writer.writeAttributeBoolean("removeOnUninstall", removeOnUninstall, true);
            java.util.Enumeration enumeration=attribUpdateCache.elements();
	        while(enumeration.hasMoreElements())
            {
                DimXmlAttributeUpdateImpl dimXmlAttributeUpdateImpl;
                // Each attribute update writes only its own attributes, so the XMLAttribute
                // element around it is opened and closed here.
                writer.writeStartElement("XMLAttribute");
		        dimXmlAttributeUpdateImpl= (DimXmlAttributeUpdateImpl) enumeration.nextElement();
                dimXmlAttributeUpdateImpl.write(writer);
                writer.writeEndElement();
	        }

            // Written last, and only when not null; an empty string still produces the element.
            if(this.elementContent != null)
            {
		        writer.writeStartElement("elementContent");
		        writer.writeString(this.elementContent);
		        writer.writeEndElement();
	        }
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [com.ms.vjsharp.cor.JavaFlags(0x8002)]
        private void  initializeFields()
        {
	        this.elementContent = DEFAULT_ELEMENT_CONTENT_VALUE;
	        this.createOnInstall = true;
	        this.removeOnUninstall = true;
	        // Both constructors reach this through their call to initializeFields.
	        this.attribUpdateCache = new DimXmlElementUpdateImpl.XmlAttributeUpdateCache(this);
        }
		
		[System.Runtime.InteropServices.ComVisibleAttribute(false)]
		[com.ms.vjsharp.cor.InnerAttribute]
		[com.ms.vjsharp.cor.JavaFlags(0x22)]
		private class XmlAttributeUpdateCache:DimObjectCache
		{
			private DimXmlElementUpdateImpl owner;

            [com.ms.vjsharp.cor.JavaFlags(0x4)]
            public override System.String generateKey(System.String identifier)
            {
                // Identity mapping: the key is the attribute name itself.
                return identifier;
            }

            [com.ms.vjsharp.cor.JavaFlags(0x4)]
            public override System.String obtainRawIdentifier(System.Object obj)
            {
                // Keys come from each update's current name, the same field that setName changes
                // after calling changeUniqueIdentifier.
                return ((com.minonex.dim.IDimXmlAttributeUpdate) obj).getName();
            }

            [com.ms.vjsharp.cor.JavaFlags(4)]
            public override System.String getRawIdentifierName()
            {
                // Matches the "name" passed to changeUniqueIdentifier in
                // DimXmlAttributeUpdateImpl.setName.
                return "name";
            }

            [com.ms.vjsharp.cor.JavaFlags(0x2)]
            public XmlAttributeUpdateCache(DimXmlElementUpdateImpl owner):base()
            {
		        this.owner = owner;
			}
		}
    }
}
