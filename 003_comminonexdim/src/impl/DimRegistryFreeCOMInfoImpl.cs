/*
 * Holds the registry-free COM settings of a manifest: an on/off flag, a manifest-file UUID kept in
 * the shared UUID cache, an optional manifest source path, and a set of associated module files.
 * The module associations are not stored in a field. They live in the file cache, keyed by this
 * object: they are added directly through addReference, queued by queueFileReference during
 * parsing, and read back through getReferencedFiles. parse reads the flag and UUID attributes and
 * the child elements, registers the UUID and only then stores it. write emits the same layout,
 * with each module written as its file's ref id.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using com.minonex.dim;
using com.minonex.dim.factory;
using com.minonex.dim.impl;

namespace com.minonex.dim.impl
{
	[JavaFlags(32)]
	[System.Runtime.InteropServices.ComVisible(false)]
	[JavaInterfaces("1;com/minonex/dim/IDimRegistryFreeCOMInfo;")]
	public class DimRegistryFreeCOMInfoImpl : AbstractDimObject, IDimRegistryFreeCOMInfo
	{
		/// <summary>
		/// Starts with the UUID "", which the constructor does not register in the UUID cache.
		/// </summary>
		[JavaFlags(4)]
		public DimRegistryFreeCOMInfoImpl(DeveloperInstallationManifestImpl dim, AbstractDimObject parent)
			: this("", dim, parent)
		{
		}

		[JavaFlags(4)]
		public DimRegistryFreeCOMInfoImpl(string manifestFileUuid, DeveloperInstallationManifestImpl dim, AbstractDimObject parent)
			: base(dim, parent)
		{
			this.initializeDefaults();
			this.configureObject(manifestFileUuid);
		}

		private void configureObject(string manifestFileUuid)
		{
			this.manifestFileUuid = manifestFileUuid;
		}

		[JavaThrownExceptions("1;com/minonex/dim/factory/DimParseException;")]
		private void parseAssociatedCOMModules(IDimXmlNode node)
		{
			// Only "module" children count; any other child of the associatedModules element is
			// ignored.
			java.util.Enumeration enumeration = node.children();
			while (enumeration.hasMoreElements())
			{
				IDimXmlNode dimXmlNode = (IDimXmlNode)enumeration.nextElement();
				string localName = dimXmlNode.getLocalName();
				if ((localName != null) && StringImpl.equals(localName, "module"))
				{
					string innerText = dimXmlNode.getInnerText();
					// A blank module element raises a parse error that names the enclosing
					// element; queueFileReference calls already made for earlier modules are not
					// undone here.
					if ((innerText == null) || (StringImpl.length(StringImpl.trim(innerText)) == 0))
					{
						throw new DimParseException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "parseError.emptyElement", new string[2]
						{
							node.getLocalName(),
							"module"
						}));
					}
					// The text is handed to the file cache as a reference, with this object as
					// owner, instead of being looked up as a file here.
					this.getFileCache().queueFileReference(innerText, this);
				}
			}
		}

		[JavaThrownExceptions("1;com/minonex/dim/DimException;")]
		[JavaFlags(4)]
		public override void delete()
		{
			// Releases the base object first, then every module reference held for this object,
			// and finally this object's UUID in the UUID cache.
			base.delete();
			this.removeAllAssociatedCOMModulesInternal();
			this.getUuidCache().removeUuid(manifestFileUuid);
		}

		public virtual void setUseRegistryFreeCOM(bool useRegistryFreeCOM)
		{
			useRegFreeCom = useRegistryFreeCOM;
		}

		public virtual bool useRegistryFreeCOM()
		{
			return useRegFreeCom;
		}

		[JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
		public virtual void setManifestFileUuid(string manifestFileUuid)
		{
			try
			{
				// changeUuid receives the new and the old UUID; the field is assigned only if that
				// call returns, so a rejected value leaves the old UUID in place, and any
				// exception is wrapped and passed to handleAsDuplicateKeyException.
				this.changeUuid(manifestFileUuid, this.manifestFileUuid);
				this.manifestFileUuid = manifestFileUuid;
			}
			catch (System.Exception e)
			{
				this.handleAsDuplicateKeyException(java.lang.Throwable.wrap(e));
			}
		}

		public virtual string getManifestFileUuid()
		{
			return manifestFileUuid;
		}

		public virtual void setManifestFileSource(string sourcePath)
		{
			manifestFileSource = sourcePath;
		}

		public virtual string getManifestFileSource()
		{
			return manifestFileSource;
		}

		[JavaThrownExceptions("1;com/minonex/dim/factory/DimParseException;")]
		[JavaFlags(4)]
		public override void parse(IDimXmlNode node)
		{
			// Stays null when the node has no manifestFileUuid attribute, and null is then what
			// gets registered and stored.
			string uuid = null;
			java.util.Enumeration attributes = node.attributes();
			while (attributes.hasMoreElements())
			{
				IDimXmlAttribute attribute = (IDimXmlAttribute)attributes.nextElement();
				string localName = attribute.getLocalName();
				if (StringImpl.equals(localName, "useRegFreeCOM"))
				{
					// The flag keeps its false default unless the attribute is present, in which
					// case DimUtils decides how the text maps to a boolean.
					useRegFreeCom = DimUtils.convertStringToBoolean(attribute.getValue());
				}
				else if (StringImpl.equals(localName, "manifestFileUuid"))
				{
					uuid = attribute.getValue();
				}
			}
			java.util.Enumeration children = node.children();
			while (children.hasMoreElements())
			{
				IDimXmlNode child = (IDimXmlNode)children.nextElement();
				string localName = child.getLocalName();
				if (localName == null)
				{
					continue;
				}
				if (StringImpl.equals(localName, "manifestFileSource"))
				{
					manifestFileSource = child.getInnerText();
				}
				else if (StringImpl.equals(localName, "associatedModules"))
				{
					this.parseAssociatedCOMModules(child);
				}
			}
			// The UUID is stored in the field only after registerParsedUuid returns.
			this.registerParsedUuid(uuid, node);
			this.configureObject(uuid);
		}

		public virtual void addAssociatedCOMModule(IDimFile file)
		{
			if (file == null)
			{
				throw new java.lang.IllegalArgumentException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.null", new string[] { "file" }));
			}
			// Duplicates are detected by reference identity, so adding the same file object twice
			// changes nothing, while two distinct objects for one file would both be added.
			IDimFile[] modules = this.getAssociatedCOMModulesInternal();
			for (int i = 0; i < modules.Length; i++)
			{
				if (modules[i] == file)
				{
					return;
				}
			}
			this.getFileCache().addReference(file, this);
		}

		public virtual void removeAssociatedCOMModule(IDimFile file)
		{
			this.removeAssociatedCOMModuleInternal(file);
		}

		public virtual void removeAllAssociatedCOMModules()
		{
			this.removeAllAssociatedCOMModulesInternal();
		}

		public virtual IDimFile[] getAssociatedCOMModules()
		{
			return this.getAssociatedCOMModulesInternal();
		}

		private void removeAssociatedCOMModuleInternal(IDimFile file)
		{
			// A null file is ignored here, whereas addAssociatedCOMModule throws on null.
			if (file != null)
			{
				this.getFileCache().removeReference(file, this);
			}
		}

		private void removeAllAssociatedCOMModulesInternal()
		{
			// Takes the referenced files once and then removes each one from the cache through
			// removeAssociatedCOMModuleInternal.
			IDimFile[] associatedCOMModulesInternal = this.getAssociatedCOMModulesInternal();
			for (int i = 0; i < associatedCOMModulesInternal.Length; i++)
			{
				this.removeAssociatedCOMModuleInternal(associatedCOMModulesInternal[i]);
			}
		}

		private IDimFile[] getAssociatedCOMModulesInternal()
		{
			return this.getFileCache().getReferencedFiles(this);
		}

		[JavaThrownExceptions("1;com/minonex/dim/factory/DimWriteException;")]
		[JavaFlags(4)]
		public override void write(IDimXmlTextWriter writer)
		{
			writer.writeRequiredAttributeBoolean("useRegFreeCOM", useRegFreeCom);
			writer.writeRequiredAttributeString("manifestFileUuid", manifestFileUuid);
			if (manifestFileSource != null)
			{
				writer.writeStartElement("manifestFileSource");
				writer.writeString(manifestFileSource);
				writer.writeEndElement();
			}
			IDimFile[] associatedCOMModulesInternal = this.getAssociatedCOMModulesInternal();
			// The associatedModules element is omitted when there are no referenced files, so a
			// later parse of that output finds no modules to queue.
			if ((associatedCOMModulesInternal != null) && (associatedCOMModulesInternal.Length > 0))
			{
				writer.writeStartElement("associatedModules");
				for (int i = 0; i < associatedCOMModulesInternal.Length; i++)
				{
					IDimFile dimFile = associatedCOMModulesInternal[i];
					writer.writeStartElement("module");
					// Writes each file's ref id, the same kind of text that
					// parseAssociatedCOMModules passes to queueFileReference when reading.
					writer.writeString(dimFile.getRefId());
					writer.writeEndElement();
				}
				writer.writeEndElement();
			}
		}

		[JavaFlags(32770)]
		private void initializeDefaults()
		{
			useRegFreeCom = false;
			manifestFileSource = DimRegistryFreeCOMInfoImpl.DEFAULT_MANIFEST_FILE_SOURCE_VALUE;
		}

		private const bool DEFAULT_USE_REG_FREE_COM_VALUE = false;

		[JavaFlags(26)]
		private static string DEFAULT_MANIFEST_FILE_SOURCE_VALUE = null;

		private bool useRegFreeCom = false;

		private string manifestFileSource = null;

		private string manifestFileUuid = null;
	}
}
