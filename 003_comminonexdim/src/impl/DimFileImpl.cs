/*
 * Represents one file entry of the manifest: its uuid, optional refId, required source path, file
 * attributes, optional registry-free COM data, optional version, comments and COM registration
 * type. parse reads an XML node into locals, checks them and then sets all fields at once through
 * configureObject; write emits the same attributes and child elements back out. Changes to uuid
 * and refId go through the uuid cache and the file cache before the fields change. Deletion
 * removes the owned attribute and COM objects and then releases the uuid. The constructor and
 * setFileAttributes keep fileAttribs non-null, and validateDeletion, delete and write rely on
 * that.
 */
using System;
using System.Runtime.InteropServices;
using com.minonex.dim.factory;
using com.minonex.dim.util;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using com.minonex.dim;

namespace com.minonex.dim.impl
{
	[JavaInterfaces("1;com/minonex/dim/IDimFile;")]
	[JavaFlags(32)]
	[ComVisible(false)]
	public class DimFileImpl : AbstractDimObject, IDimFile
	{
		/// <summary>
		/// Neither this field nor DEFAULT_COMMENTS_VALUE has an initializer, so both are null. A
		/// new file, or a parsed one without refID or comments, therefore holds null there.
		/// </summary>
		[JavaFlags(26)]
		private static String DEFAULT_REF_ID_VALUE;

		[JavaFlags(26)]
		private static String DEFAULT_SOURCE_PATH_VALUE;

		[JavaFlags(26)]
		private static String DEFAULT_COMMENTS_VALUE;

		/// <summary>
		/// NONE is both the constructor default and the default passed to write for the
		/// COMRegistration attribute.
		/// </summary>
		[JavaFlags(26)]
		private static COMRegistrationType DEFAULT_COM_REGISTRATION_VALUE = COMRegistrationType.NONE;

		private String uuid;

		private String refId;

		private DimFileAttributesImpl fileAttribs;

		private DimRegistryFreeCOMInfoImpl regFreeCOMInfo;

		private String sourcePath;

		private DimVersionImpl version;

		private String comments;

		private COMRegistrationType comRegType;

		/// <summary>
		/// This is the one place where all eight fields are set together. It runs in the
		/// constructor and at the end of parse, so a parse that throws before reaching it leaves
		/// these fields as they were.
		/// </summary>
		private void configureObject(String uuid, String refId, DimFileAttributesImpl fileAttribs, DimRegistryFreeCOMInfoImpl regFreeCOMInfo, String sourcePath, DimVersionImpl version, String comments, COMRegistrationType comRegType)
		{
			this.uuid = uuid;
			this.refId = refId;
			this.fileAttribs = fileAttribs;
			this.regFreeCOMInfo = regFreeCOMInfo;
			this.sourcePath = sourcePath;
			this.version = version;
			this.comments = comments;
			this.comRegType = comRegType;
		}

		/// <summary>
		/// Checks the base state, then the owned attributes, then the registry-free COM info when
		/// present. fileAttribs is not null here because every path that sets it supplies a
		/// non-null object.
		/// </summary>
		[JavaThrownExceptions("1;com/minonex/dim/DimException;")]
		[JavaFlags(4)]
		public override void validateDeletion()
		{
			base.validateDeletion();
			((AbstractDimObject)this.fileAttribs).validateDeletion();
			if (this.regFreeCOMInfo != null)
			{
				((AbstractDimObject)this.regFreeCOMInfo).validateDeletion();
			}
		}

		/// <summary>
		/// Follows the same order as validateDeletion. It ends by removing the uuid from the uuid
		/// cache, which undoes the registration made by DimFileCache.createFile.
		/// </summary>
		[JavaFlags(4)]
		[JavaThrownExceptions("1;com/minonex/dim/DimException;")]
		public override void delete()
		{
			base.delete();
			((AbstractDimObject)this.fileAttribs).delete();
			if (this.regFreeCOMInfo != null)
			{
				this.regFreeCOMInfo.delete();
			}
			((AbstractDimObject)this).getUuidCache().removeUuid(this.uuid);
		}

		[JavaFlags(4)]
		[JavaThrownExceptions("1;com/minonex/dim/factory/DimParseException;")]
		public override void parse(IDimXmlNode node)
		{
			// Defaults and the current fileAttribs are copied into locals. Every value except
			// fileAttribs is held back until both checks below pass.
			String uuid = null;
			String refId = DimFileImpl.DEFAULT_REF_ID_VALUE;
			String sourcePath = null;
			String comments = DimFileImpl.DEFAULT_COMMENTS_VALUE;
			COMRegistrationType comRegType = DimFileImpl.DEFAULT_COM_REGISTRATION_VALUE;
			DimFileAttributesImpl fileAttribs = this.fileAttribs;
			DimRegistryFreeCOMInfoImpl regFreeCOMInfo = null;
			DimVersionImpl version = null;
			java.util.Enumeration attributes = node.attributes();
			while (attributes.hasMoreElements())
			{
				IDimXmlAttribute attribute = (IDimXmlAttribute)attributes.nextElement();
				String localName = attribute.getLocalName();
				// Attribute names are matched exactly, so the XML uses "refID" while the field is
				// refId. Unknown attributes are ignored, and a repeated attribute keeps its last
				// value.
				if (StringImpl.equals(localName, "uuid"))
				{
					uuid = attribute.getValue();
				}
				else if (StringImpl.equals(localName, "refID"))
				{
					refId = attribute.getValue();
				}
				else if (StringImpl.equals(localName, "COMRegistration"))
				{
					comRegType = DimFileImpl.parseCOMRegistrationType(localName, attribute.getValue());
				}
			}
			java.util.Enumeration children = node.children();
			while (children.hasMoreElements())
			{
				IDimXmlNode child = (IDimXmlNode)children.nextElement();
				String localName = child.getLocalName();
				// Children without a local name are skipped. Unknown names are ignored, and a
				// repeated element replaces the earlier value.
				if (localName == null)
				{
					continue;
				}
				if (StringImpl.equals(localName, "sourcePath"))
				{
					sourcePath = child.getInnerText();
				}
				else if (StringImpl.equals(localName, "fileAttributes"))
				{
					// Unlike the other children, this parses straight into the existing attributes
					// object, so its changes remain even if the checks below throw.
					fileAttribs.parse(child);
				}
				else if (StringImpl.equals(localName, "regFreeCOM"))
				{
					// A new info object is built for each regFreeCOM element. When the element is
					// absent, the local stays null, so configureObject drops any info the file
					// held before; version behaves the same way.
					regFreeCOMInfo = new DimRegistryFreeCOMInfoImpl(this.getDimImpl(), this);
					regFreeCOMInfo.parse(child);
				}
				else if (StringImpl.equals(localName, "version"))
				{
					version = new DimVersionImpl(this.getDimImpl(), this);
					version.parse(child);
				}
				else if (StringImpl.equals(localName, "comments"))
				{
					comments = child.getInnerText();
				}
			}
			// sourcePath is the only required child. Missing, empty or whitespace-only text raises
			// a DimParseException that names this element and "sourcePath".
			if (sourcePath == null || StringImpl.length(StringImpl.trim(sourcePath)) == 0)
			{
				throw new DimParseException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "parseError.missingChild", new String[] { node.getLocalName(), "sourcePath" }));
			}
			// refID is checked only when present, because null means the file is not indexed by
			// refId.
			if (refId != null && !DimUtils.isValidIdExpression(refId))
			{
				throw new DimParseException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidIdExpression", new String[] { "refID", refId }));
			}
			// The uuid is registered only after both checks, so a node rejected above never
			// reaches this call.
			this.registerParsedUuid(uuid, node);
			this.configureObject(uuid, refId, fileAttribs, regFreeCOMInfo, sourcePath, version, comments, comRegType);
		}

		/// <summary>
		/// Compares value against the XML string of each of the four types using String.Equals,
		/// which is case-sensitive. A null or unmatched value, for example "foo", throws a
		/// DimParseException carrying localName and "foo".
		/// </summary>
		private static COMRegistrationType parseCOMRegistrationType(String localName, String value)
		{
			COMRegistrationType[] types = new COMRegistrationType[] { COMRegistrationType.NONE, COMRegistrationType.EXTRACT_AT_BUILD, COMRegistrationType.SELF_REGISTER, COMRegistrationType.REGISTRY_FREE };
			for (int i = 0; i < types.Length; i++)
			{
				if (types[i].getXmlString().Equals(value))
				{
					return types[i];
				}
			}
			throw new DimParseException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "parseError.invalidEnumerationValue", new String[] { localName, value }));
		}

		/// <summary>
		/// The uuid cache is updated first, and the field changes only if that call returns. Any
		/// exception, including a duplicate uuid, goes to handleAsDuplicateKeyException, and the
		/// old uuid stays.
		/// </summary>
		[JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
		public virtual void setUuid(String uuid)
		{
			try
			{
				this.changeUuid(uuid, this.uuid);
				this.uuid = uuid;
			}
			catch (System.Exception e)
			{
				this.handleAsDuplicateKeyException(Throwable.wrap(e));
			}
		}

		/// <summary>
		/// The file cache re-keys the entry from the old refId to the new one before the field
		/// changes. Failures go to handleAsDimException and leave refId as it was.
		/// </summary>
		[JavaThrownExceptions("1;com/minonex/dim/DimException;")]
		public virtual void setRefId(String refId)
		{
			try
			{
				this.getFileCache().changeRefId(refId, this.refId, this);
				this.refId = refId;
			}
			catch (System.Exception e)
			{
				this.handleAsDimException(Throwable.wrap(e));
			}
		}

		/// <summary>
		/// Applies the same non-blank rule that parse enforces for sourcePath.
		/// </summary>
		public virtual void setSourcePath(String sourcePath)
		{
			if (sourcePath == null || StringImpl.length(StringImpl.trim(sourcePath)) == 0)
			{
				throw new IllegalArgumentException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.empty", new String[] { "sourcePath" }));
			}
			this.sourcePath = sourcePath;
		}

		/// <summary>
		/// Each setVersion overload replaces the version with a new object built from two, three or
		/// four parts.
		/// </summary>
		public virtual void setVersion(String major, String minor)
		{
			this.version = new DimVersionImpl(major, minor, this.getDimImpl(), this);
		}

		public virtual void setVersion(String major, String minor, String build)
		{
			this.version = new DimVersionImpl(major, minor, build, this.getDimImpl(), this);
		}

		public virtual void setVersion(String major, String minor, String build, String revision)
		{
			this.version = new DimVersionImpl(major, minor, build, revision, this.getDimImpl(), this);
		}

		/// <summary>
		/// Does nothing if info already exists. A new info object gets a freshly generated manifest
		/// file uuid.
		/// </summary>
		public virtual void addRegistryFreeCOMInfo()
		{
			if (this.regFreeCOMInfo == null)
			{
				DimRegistryFreeCOMInfoImpl info = new DimRegistryFreeCOMInfoImpl(this.getDimImpl(), this);
				info.setManifestFileUuid(DimUtils.createUuid());
				this.regFreeCOMInfo = info;
			}
		}

		/// <summary>
		/// Validation runs before deletion, and the field is cleared only after both succeed, so a
		/// failure keeps the info attached.
		/// </summary>
		[JavaThrownExceptions("1;com/minonex/dim/DimException;")]
		public virtual void removeRegistryFreeCOMInfo()
		{
			try
			{
				if (this.regFreeCOMInfo != null)
				{
					this.regFreeCOMInfo.validateDeletion();
					this.regFreeCOMInfo.delete();
					this.regFreeCOMInfo = null;
				}
			}
			catch (System.Exception e)
			{
				this.handleAsDimException(Throwable.wrap(e));
			}
		}

		/// <summary>
		/// Null is rejected so write can always call getXmlString on comRegType.
		/// </summary>
		public virtual void setCOMRegistrationType(COMRegistrationType type)
		{
			if (type == null)
			{
				throw new IllegalArgumentException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.null", new String[] { "type" }));
			}
			this.comRegType = type;
		}

		public virtual String getUuid()
		{
			return this.uuid;
		}

		public virtual String getRefId()
		{
			return this.refId;
		}

		public virtual String getSourcePath()
		{
			return this.sourcePath;
		}

		public virtual IDimVersion getVersion()
		{
			return (IDimVersion)this.version;
		}

		/// <summary>
		/// With version null, write omits the version element.
		/// </summary>
		public virtual void removeVersion()
		{
			this.version = null;
		}

		public virtual IDimRegistryFreeCOMInfo getRegistryFreeCOMInfo()
		{
			return (IDimRegistryFreeCOMInfo)this.regFreeCOMInfo;
		}

		public virtual String getComments()
		{
			return this.comments;
		}

		public virtual void setComments(String comments)
		{
			this.comments = comments;
		}

		public virtual COMRegistrationType getCOMRegistrationType()
		{
			return this.comRegType;
		}

		/// <summary>
		/// Rejecting null keeps fileAttribs non-null for validateDeletion, delete and write.
		/// </summary>
		[JavaFlags(4)]
		public virtual void setFileAttributes(DimFileAttributesImpl fileAttribs)
		{
			if (fileAttribs == null)
			{
				throw new IllegalArgumentException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.null", new String[] { "fileAttribs" }));
			}
			this.fileAttribs = fileAttribs;
		}

		public virtual IDimFileAttributes getFileAttributes()
		{
			return (IDimFileAttributes)this.fileAttribs;
		}

		/// <summary>
		/// Writes the attributes first, then sourcePath and fileAttributes in every case, then
		/// regFreeCOM, version and comments only when set. parse accepts these children in any
		/// order.
		/// </summary>
		[JavaFlags(4)]
		[JavaThrownExceptions("1;com/minonex/dim/factory/DimWriteException;")]
		public override void write(IDimXmlTextWriter writer)
		{
			writer.writeRequiredAttributeString("uuid", this.uuid);
			// refID is written only when non-blank, the same rule queueFile uses, so a blank refId
			// leaves no attribute.
			if (this.refId != null && StringImpl.length(StringImpl.trim(this.refId)) > 0)
			{
				writer.writeAttributeString("refID", this.refId, DimFileImpl.DEFAULT_REF_ID_VALUE);
			}
			writer.writeAttributeString("COMRegistration", this.comRegType.getXmlString(), DimFileImpl.DEFAULT_COM_REGISTRATION_VALUE.getXmlString());
			writer.writeStartElement("sourcePath");
			writer.writeString(this.sourcePath);
			writer.writeEndElement();
			writer.writeStartElement("fileAttributes");
			((AbstractDimObject)this.fileAttribs).write(writer);
			writer.writeEndElement();
			if (this.regFreeCOMInfo != null)
			{
				writer.writeStartElement("regFreeCOM");
				((AbstractDimObject)this.regFreeCOMInfo).write(writer);
				writer.writeEndElement();
			}
			if (this.version != null)
			{
				writer.writeStartElement("version");
				((AbstractDimObject)this.version).write(writer);
				writer.writeEndElement();
			}
			// A non-null but empty comment is still written as an empty element.
			if (this.comments != null)
			{
				writer.writeStartElement("comments");
				writer.writeString(this.comments);
				writer.writeEndElement();
			}
		}

		/// <summary>
		/// Starts with an empty-string uuid.
		/// </summary>
		[JavaFlags(4)]
		public DimFileImpl(DeveloperInstallationManifestImpl dim, AbstractDimObject parent) : this("", dim, parent)
		{
		}

		/// <summary>
		/// A new file has a null refId and comments, a new attributes object, an empty source path,
		/// no version, no registry-free COM info, and NONE.
		/// </summary>
		[JavaFlags(4)]
		public DimFileImpl(String uuid, DeveloperInstallationManifestImpl dim, AbstractDimObject parent) : base(dim, parent)
		{
			this.configureObject(uuid, DimFileImpl.DEFAULT_REF_ID_VALUE, new DimFileAttributesImpl(dim, this), null, "", null, DimFileImpl.DEFAULT_COMMENTS_VALUE, DimFileImpl.DEFAULT_COM_REGISTRATION_VALUE);
		}
	}
}
