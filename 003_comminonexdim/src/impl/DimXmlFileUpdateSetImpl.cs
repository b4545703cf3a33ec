/*
 * Groups the XML element updates that apply to one target file. That file is named either by a
 * reference to a file in the manifest's file cache or by a literal path. Parsing extends the base
 * set's attribute and child-node handling. Flags come from attributes, associatedFile and filePath
 * come from child elements, and each XMLElement inside updateOperations becomes a
 * DimXmlElementUpdateImpl stored in a cache keyed by XPath. validateParse then rejects a set that
 * named both a file and a path, and the setters keep those two targets exclusive. Writing emits
 * whichever target is present, with filePath taking precedence, followed by every element update.
 * Deletion drops the file reference and cascades to the element updates.
 */
using System;
namespace com.minonex.dim.impl
{
	using com.minonex.dim;
	using com.minonex.dim.factory;
	[com.ms.vjsharp.cor.JavaInterfaces("1;com/minonex/dim/IDimXmlFileUpdateSet;")]
	[System.Runtime.InteropServices.ComVisibleAttribute(false)]
	[com.ms.vjsharp.cor.JavaFlags(32)]
	public class DimXmlFileUpdateSetImpl:AbstractDimConfigurationSet, IDimXmlFileUpdateSet
	{
		
		// ==============================
        // Constructors
        // ==============================

        [com.ms.vjsharp.cor.JavaFlags(0x4)]
        public DimXmlFileUpdateSetImpl(DeveloperInstallationManifestImpl dim, AbstractDimObject parent):base("", dim, parent)
        {
            // Both constructors call this so the element update cache exists before parsing or any
            // element-update method runs. This constructor passes an empty uuid to the base.
            initializeFields();
        }

        [com.ms.vjsharp.cor.JavaFlags(0x4)]
        public DimXmlFileUpdateSetImpl(System.String uuid, DeveloperInstallationManifestImpl dim, AbstractDimObject parent):base(uuid, dim, parent)
        {
            initializeFields();
        }
		
		// ==============================
        // Object Methods
        // ==============================

        [com.ms.vjsharp.cor.JavaFlags(0x4)]
        public override System.String getElementName()
        {
            // Same text as ELEMENT_NAME; also used as the first parameter of the empty
            // associatedFile error.
            return "XMLFileUpdateSet";
        }

        [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/factory/DimParseException;")]
        [com.ms.vjsharp.cor.JavaFlags(0x4)]
        public override void  parseAttribute(IDimXmlAttribute attrib)
        {
	        // base.parseAttribute runs first; this override only adds the two flags.
	        base.parseAttribute(attrib);

	        System.String s = attrib.getLocalName();
	        if(System.String.Equals(s, "createOnInstall"))
	        {
		        // When the attribute is absent, the value true set by initializeFields stays.
		        createOnInstall = DimUtils.convertStringToBoolean(attrib.getValue());
	        }
	        else if(System.String.Equals(s, "removeOnUninstall"))
	        {
		        removeOnUninstall = DimUtils.convertStringToBoolean(attrib.getValue());
            }
        }

        [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/factory/DimParseException;")]
        [com.ms.vjsharp.cor.JavaFlags(0x4)]
        public override void  parseChildNode(IDimXmlNode child)
        {
	        // Base handling runs first; a child whose local name is null is then skipped.
	        base.parseChildNode(child);

	        System.String s=child.getLocalName();
	        if(s != null)
	        {
		        if(System.String.Equals("associatedFile", s))
		        {
			        // The inner text is a file reference id, the same value writeInternal writes
			        // from getRefId.
			        System.String s1 = child.getInnerText();
			        // Blank text such as "  " fails with parameters ["XMLFileUpdateSet",
			        // "associatedFile"].
			        if(s1 == null || com.ms.vjsharp.lang.StringImpl.length(com.ms.vjsharp.lang.StringImpl.trim(s1))==0)
			        {
				        System.String[] strParams = new System.String[2];
				        strParams[0] = getElementName();
				        strParams[1] = "associatedFile";
				        throw new com.minonex.dim.factory.DimParseException(
					        LocalizedStringResolver.resolve(
						        "com.minonex.dim.i18n.DimResources", 
						        "parseError.emptyElement", 
						        strParams));
			        }
			        // The reference is passed to the file cache's queueFileReference together with
			        // this set, rather than looked up here.
			        getFileCache().queueFileReference(s1, (IDimXmlFileUpdateSet)this);
			        // Recorded so that validateParse can detect when a filePath was also given.
			        parsedAssociatedFile = true;
		        }
		        else if(System.String.Equals("filePath", s))
		        {
			        // Stored as-is; unlike setFilePath, no blank check is made during parsing.
			        filePath = child.getInnerText();
		        }
		        else if(System.String.Equals(s, "updateOperations"))
		        {
			        parseUpdateOperations(child);
                }
	        }
        }

        [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/factory/DimParseException;")]
        private void  parseUpdateOperations(IDimXmlNode node)
        {
            // Only XMLElement children are read; any other child is ignored.
            java.util.Enumeration enumeration = node.children();
	        while(enumeration.hasMoreElements())
            {
		        System.String s;
		        IDimXmlNode node1=(IDimXmlNode) enumeration.nextElement();
		        s= node1.getLocalName();
		        if(s != null && System.String.Equals(s, "XMLElement"))
		        {
			        DimXmlElementUpdateImpl dimXmlElementUpdateImpl = new DimXmlElementUpdateImpl(getDimImpl(), this);
			        // Parsed with this set as its parent before storing, so an error inside the
			        // element is thrown first.
			        dimXmlElementUpdateImpl.parse(node1);
			        try
			        {
				        // store refuses a second element with the same XPath, and that refusal
				        // becomes a DimParseException.
				        elementUpdateCache.store(dimXmlElementUpdateImpl);
			        }
			        catch(DuplicateKeyException ex)
			        {
				        throw new com.minonex.dim.factory.DimParseException(ex);
			        }
		        }
	        }
        }

        [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/factory/DimParseException;")]
        [com.ms.vjsharp.cor.JavaFlags(0x4)]
        public override void  validateParse(IDimXmlNode baseNode)
        {
	        base.validateParse(baseNode);
	        System.String s = baseNode.getLocalName();
	        // Runs after every child has been seen, so the order of associatedFile and filePath
	        // does not matter. A set containing both fails, with its uuid as the only parameter.
	        if(parsedAssociatedFile && filePath != null)
	        {
		        System.String[] strParams = new System.String[1];
		        strParams[0] = base.getUuid();

		        throw new com.minonex.dim.factory.DimParseException(
			        LocalizedStringResolver.resolve(
			        "com.minonex.dim.i18n.DimResources", 
			        "DimXmlFileUpdateSetImpl.multipleFileRefs", 
			        strParams));
	        }
        }

        [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DimException;")]
        [com.ms.vjsharp.cor.JavaFlags(0x4)]
        public override void  validateDeletion()
        {
            // Base check first, then each element update, which in turn checks its own attribute
            // updates.
            base.validateDeletion();
            java.util.Enumeration enumeration = elementUpdateCache.elements();
	        while(enumeration.hasMoreElements())
            {
		        ((DimXmlElementUpdateImpl)enumeration.nextElement()).validateDeletion();
	        }
        }

        [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DimException;")]
        [com.ms.vjsharp.cor.JavaFlags(0x4)]
        public override void  delete()
        {
            // Base delete first, then the file reference is dropped, then each element update is
            // deleted, and finally the cache is emptied.
            base.delete();
            removeAssociatedFileInternal();
            java.util.Enumeration enumeration=elementUpdateCache.elements();
			while(enumeration.hasMoreElements())
            {
				((DimXmlElementUpdateImpl)(enumeration.nextElement())).delete();
            }
            elementUpdateCache.clear();
        }

		public virtual void setAssociatedFile(IDimFile file)
		{
			// Null is refused; removeAssociatedFile is the way to clear the reference.
			if (file == null)
				throw new java.lang.IllegalArgumentException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.null", new string[] { "file" }));
			// Any existing reference is removed first, so this set refers to at most one file.
			// filePath is then cleared so the two targets stay exclusive.
			removeAssociatedFileInternal();
			getFileCache().addReference(file, (IDimXmlFileUpdateSet)this);
			filePath = null;
		}

		public virtual IDimFile getAssociatedFile()
		{
			return getAssociatedFileInternal();
		}

		/// <summary>
		/// Leaves filePath untouched.
		/// </summary>
		public virtual void removeAssociatedFile()
		{
			removeAssociatedFileInternal();
		}

		public virtual void setFilePath(string filePath)
		{
			// Null, empty or whitespace-only paths are refused; a valid path also drops any file
			// reference.
			if (filePath == null || filePath.Trim().Length == 0)
				throw new java.lang.IllegalArgumentException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.empty", new string[] { "filePath" }));
			removeAssociatedFileInternal();
			this.filePath = filePath;
		}

		private IDimFile getAssociatedFileInternal()
		{
			IDimFile result = null;

			// Asks the file cache for the files referenced by this set and takes the first. A null
			// or empty result gives null.
			IDimFile[] referencedFiles = getFileCache().getReferencedFiles((IDimXmlFileUpdateSet)this);
			if(referencedFiles != null && referencedFiles.Length > 0)
			{
				result = referencedFiles[0];
			}
			return result;
		}
		
		private void  removeAssociatedFileInternal()
		{
			// Does nothing when no file is referenced.
			IDimFile dimFile = getAssociatedFileInternal();
			if(dimFile != null)
			{
				getFileCache().removeReference(dimFile, (IDimXmlFileUpdateSet)this);
			}
		}

		public virtual System.String getFilePath()
		{
			return filePath;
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

        [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
        public virtual IDimXmlElementUpdate createXmlElementUpdate(string xPath)
        {
            try
            {
                // The XPath must not be blank; the new element update gets this set as its parent.
                if (xPath == null || com.ms.vjsharp.lang.StringImpl.trim(xPath).Length == 0)
                    throw new java.lang.IllegalArgumentException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.empty", new string[] { "xPath" }));
                DimXmlElementUpdateImpl obj = new DimXmlElementUpdateImpl(xPath, getDimImpl(), this);
                // store refuses an XPath already present; that exception and the argument error
                // both go to the catch.
                elementUpdateCache.store(obj);
                return obj;
            }
            catch (System.Exception e)
            {
                handleAsDuplicateKeyException(java.lang.Throwable.wrap(e));
                // Reached only if handleAsDuplicateKeyException returns; the caller then gets
                // null.
                return null;
            }
        }
        
        public virtual IDimXmlElementUpdate getXmlElementUpdate(string xPath)
        {
            // The XPath is used unchanged as the key.
            return (IDimXmlElementUpdate)elementUpdateCache.retrieve(xPath);
        }
        
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DimException;")]
        public virtual void deleteXmlElementUpdate(IDimXmlElementUpdate elementUpdate)
        {
            try
            {
                // Null is skipped, but an element update this set does not hold raises a notOwner
                // DimException. This differs from attribute deletion in DimXmlElementUpdateImpl,
                // which skips foreign objects silently.
                if (elementUpdate != null)
                {
                    if (!elementUpdateCache.contains(elementUpdate))
                        throw new DimException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "cache.deleteError.notOwner"));
                    ((AbstractDimObject)elementUpdate).validateDeletion();
                    // Removed from the cache only after validateDeletion passes, and only then
                    // deleted itself.
                    elementUpdateCache.remove(elementUpdate);
                    ((AbstractDimObject)elementUpdate).delete();
                }
            }
            catch (System.Exception e)
            {
                handleAsDimException(java.lang.Throwable.wrap(e));
            }
        }
        
        public virtual IDimXmlElementUpdate[] getXmlElementUpdates()
        {
            // A new array sized from size() on each call, so the caller's changes do not affect
            // the cache.
            IDimXmlElementUpdate[] result = new IDimXmlElementUpdate[elementUpdateCache.size()];
            int index = 0;
            for (java.util.Enumeration en = elementUpdateCache.elements(); en.hasMoreElements(); )
                result[index++] = (IDimXmlElementUpdate)en.nextElement();
            return result;
        }
        
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/factory/DimWriteException;")]
        [com.ms.vjsharp.cor.JavaFlags(0x4)]
        public override void  writeAttributes(IDimXmlTextWriter writer)
        {
	        base.writeAttributes(writer);
	        // Both flags are written with true as their default.
	        writer.writeAttributeBoolean("createOnInstall", createOnInstall, true);
	        writer.writeAttributeBoolean("removeOnUninstall", removeOnUninstall, true);
        }

        [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/factory/DimWriteException;")]
        [com.ms.vjsharp.cor.JavaFlags(0x4)]
        public override void  writeInternal(IDimXmlTextWriter writer)
        {
            base.writeInternal(writer);
            // When a path is set, it is written and the file reference is not. Otherwise the
            // referenced file's id goes into associatedFile, and neither element appears when
            // there is no reference.
            if(filePath != null)
            {
                writer.writeStartElement("filePath");
                writer.writeString(filePath);
                writer.writeEndElement();
            }
            else
            {
                IDimFile dimFile = getAssociatedFileInternal();
                if(dimFile != null)
                {
                    writer.writeStartElement("associatedFile");
                    writer.writeString(dimFile.getRefId());
                    writer.writeEndElement();
                }
            }
            // updateOperations is always written, even when empty, with each element update
            // wrapped in its own XMLElement.
            writer.writeStartElement("updateOperations");
            java.util.Enumeration enumeration = elementUpdateCache.elements();
			while(enumeration.hasMoreElements())
            {
                writer.writeStartElement("XMLElement");
                ((DimXmlElementUpdateImpl) enumeration.nextElement()).write(writer);
                writer.writeEndElement();
            }
            writer.writeEndElement();
        }

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [com.ms.vjsharp.cor.JavaFlags(0x8002)]
		private void  initializeFields()
		{
			filePath = null;
			// Flags start as true, and parsedAssociatedFile starts false for validateParse.
			createOnInstall = true;
			removeOnUninstall = true;
			elementUpdateCache = new DimXmlFileUpdateSetImpl.XmlElementUpdateCache(this);
			parsedAssociatedFile = false;
		}

		// ==============================
        // Fields
        // ==============================

		[com.ms.vjsharp.cor.JavaFlags(0x19)]
		public static System.String ELEMENT_NAME = "XMLFileUpdateSet";
		
		private const bool DEFAULT_CREATE_ON_INSTALL_VALUE = true;
		
		private const bool DEFAULT_REMOVE_ON_UNINSTALL_VALUE = true;
		
        /// <summary>
        /// Null whenever the target is a file reference, because setAssociatedFile clears it.
        /// </summary>
        private System.String filePath;
		
        private System.Boolean createOnInstall;
		
        private System.Boolean removeOnUninstall;
		
        /// <summary>
        /// Element updates keyed by XPath.
        /// </summary>
        private DimXmlFileUpdateSetImpl.XmlElementUpdateCache elementUpdateCache;

        /// <summary>
        /// Set to true only by parseChildNode and read only by validateParse.
        /// </summary>
        private System.Boolean parsedAssociatedFile;

        [System.Runtime.InteropServices.ComVisibleAttribute(false)]
	    [com.ms.vjsharp.cor.InnerAttribute]
	    [com.ms.vjsharp.cor.JavaFlags(0x22)]
        private class XmlElementUpdateCache:DimObjectCache
        {
            private DimXmlFileUpdateSetImpl owner;

            [com.ms.vjsharp.cor.JavaFlags(0x4)]
            public override System.String generateKey(System.String identifier)
            {
                // Identity mapping from XPath to key.
                return identifier;
            }

            [com.ms.vjsharp.cor.JavaFlags(0x4)]
            public override System.String obtainRawIdentifier(System.Object obj)
            {
                // Keys come from each element update's current XPath, the field that setXPath
                // changes after calling changeUniqueIdentifier.
                return ((com.minonex.dim.IDimXmlElementUpdate) obj).getXPath();
            }

            [com.ms.vjsharp.cor.JavaFlags(4)]
            public override System.String getRawIdentifierName()
            {
                // Matches the "xPath" passed to changeUniqueIdentifier in
                // DimXmlElementUpdateImpl.setXPath.
                return "xPath";
            }

            [com.ms.vjsharp.cor.JavaFlags(0x2)]
            public XmlElementUpdateCache(DimXmlFileUpdateSetImpl owner):base()
            {
	            this.owner = owner;
		    }
        }
	}
}
