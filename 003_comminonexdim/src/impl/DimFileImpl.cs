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
		[JavaFlags(26)]
		private static String DEFAULT_REF_ID_VALUE;

		[JavaFlags(26)]
		private static String DEFAULT_SOURCE_PATH_VALUE;

		[JavaFlags(26)]
		private static String DEFAULT_COMMENTS_VALUE;

		[JavaFlags(26)]
		private static COMRegistrationType DEFAULT_COM_REGISTRATION_VALUE;

		private String uuid;

		private String refId;

		private DimFileAttributesImpl fileAttribs;

		private DimRegistryFreeCOMInfoImpl regFreeCOMInfo;

		private String sourcePath;

		private DimVersionImpl version;

		private String comments;

		private COMRegistrationType comRegType;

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

		[JavaFlags(4)]
		[JavaThrownExceptions("1;com/minonex/dim/factory/DimWriteException;")]
		public override void write(IDimXmlTextWriter writer)
		{
			writer.writeRequiredAttributeString("uuid", this.uuid);
			if (this.refId != null && StringImpl.length(StringImpl.trim(this.refId)) > 0)
			{
				writer.writeAttributeString("refID", this.refId, DimFileImpl.DEFAULT_REF_ID_VALUE);
			}
			writer.writeAttributeString("COMRegistration", ((XmlLinkedStringConstant)this.comRegType).getXmlString(), ((XmlLinkedStringConstant)DimFileImpl.DEFAULT_COM_REGISTRATION_VALUE).getXmlString());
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
			if (this.comments != null)
			{
				writer.writeStartElement("comments");
				writer.writeString(this.comments);
				writer.writeEndElement();
			}
		}

		[JavaFlags(4)]
		public DimFileImpl(DeveloperInstallationManifestImpl dim, AbstractDimObject parent) : this("", dim, parent)
		{
		}

		[JavaFlags(4)]
		public DimFileImpl(String uuid, DeveloperInstallationManifestImpl dim, AbstractDimObject parent) : base(dim, parent)
		{
			this.configureObject(uuid, DimFileImpl.DEFAULT_REF_ID_VALUE, new DimFileAttributesImpl(dim, this), null, "", null, DimFileImpl.DEFAULT_COMMENTS_VALUE, DimFileImpl.DEFAULT_COM_REGISTRATION_VALUE);
		}
	}
}
