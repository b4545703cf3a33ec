using System;
using System.Collections;
using System.ComponentModel;

using MinoNex.DimAutomation;
using MinoNex.DimAutomation.Factory;

namespace MinoNex.DimAutomation.Impl
{
	public class DimInfoImpl : AbstractDimObject, IDimInfo
	{
		private static readonly string DEFAULT_DESCRIPTION_VALUE;

		private static readonly string DEFAULT_AUTHOR_VALUE;

		private static readonly string DEFAULT_COMPANY_VALUE;

		private static readonly string DEFAULT_COMMENTS_VALUE;

		private string name;

		private IDimVersion version;

		private string description;

		private string author;

		private string company;

		private string comments;

		private DimInfoImpl.MetaInfoCache metaInfoCache;

		public DimInfoImpl(DeveloperInstallationManifestImpl dim) : this("", dim)
		{
		}

		public DimInfoImpl(string name, DeveloperInstallationManifestImpl dim) : base(dim, null)
		{
			this.InstanceConstructionHelper();
			this.configureObject(name, new DimVersionImpl(dim, this));
		}

		private void configureObject(string name, IDimVersion version)
		{
			this.name = name;
			this.version = version;
		}

		public override void parse(IDimXmlNode node)
		{
			string innerText = null;
			IDimVersion dimVersionImpl = null;
			IEnumerator enumerator = node.children().GetEnumerator();
			IDimXmlNode current = null;
			if (enumerator.MoveNext())
			{
				current = (IDimXmlNode)enumerator.Current;
				if (StringSupport.Equals(current.getLocalName(), "name"))
				{
					innerText = current.getInnerText();
				}
			}
			if (enumerator.MoveNext())
			{
				current = (IDimXmlNode)enumerator.Current;
				if (StringSupport.Equals(current.getLocalName(), "version"))
				{
					dimVersionImpl = new DimVersionImpl(base.getDimImpl(), this);
					((DimVersionImpl)dimVersionImpl).parse(current);
				}
			}
			if (innerText == null || StringSupport.Trim(innerText).Length == 0)
			{
				string[] localName = new string[] { node.getLocalName(), "name" };
				throw new DimParseException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "parseError.missingChild", localName));
			}
			if (dimVersionImpl == null)
			{
				string[] strArrays = new string[] { node.getLocalName(), "version" };
				throw new DimParseException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "parseError.missingChild", strArrays));
			}
			this.configureObject(innerText, dimVersionImpl);
			while (enumerator.MoveNext())
			{
				current = (IDimXmlNode)enumerator.Current;
				string localName1 = current.getLocalName();
				if (localName1 != null)
				{
					if (StringSupport.Equals(localName1, "author"))
					{
						this.setAuthor(current.getInnerText());
					}
					else if (StringSupport.Equals(localName1, "company"))
					{
						this.setCompany(current.getInnerText());
					}
					else if (StringSupport.Equals(localName1, "description"))
					{
						this.setDescription(current.getInnerText());
					}
					else if (StringSupport.Equals(localName1, "comments"))
					{
						this.setComments(current.getInnerText());
					}
					else if (StringSupport.Equals(localName1, "metaInfo"))
					{
						this.parseMetaInfo(current);
					}
				}
			}
		}

		private void parseMetaInfo(IDimXmlNode node)
		{
			IEnumerator enumerator = node.children().GetEnumerator();
			while (enumerator.MoveNext())
			{
				IDimXmlNode current = (IDimXmlNode)enumerator.Current;
				string localName = current.getLocalName();
				if (localName != null && StringSupport.Equals(localName, "metaTag"))
				{
					IDimMetaInfo dimMetaInfoImpl = new DimMetaInfoImpl(base.getDimImpl(), this);
					((DimMetaInfoImpl)dimMetaInfoImpl).parse(current);
					try
					{
						this.metaInfoCache.store(dimMetaInfoImpl);
					}
					catch (DuplicateKeyException duplicateKeyException)
					{
						throw new DimParseException(duplicateKeyException);
					}
				}
			}
		}

		public virtual string getName()
		{
			return this.name;
		}

		public virtual IDimVersion getVersion()
		{
			return this.version;
		}

		public virtual void setDescription(string description)
		{
			this.description = description;
		}

		public virtual string getDescription()
		{
			return this.description;
		}

		public virtual void setAuthor(string author)
		{
			this.author = author;
		}

		public virtual string getAuthor()
		{
			return this.author;
		}

		public virtual void setCompany(string company)
		{
			this.company = company;
		}

		public virtual string getCompany()
		{
			return this.company;
		}

		public virtual void setComments(string comments)
		{
			this.comments = comments;
		}

		public virtual string getComments()
		{
			return this.comments;
		}

		public override void write(IDimXmlTextWriter writer)
		{
			writer.writeStartElement("name");
			writer.writeString(this.getName());
			writer.writeEndElement();
			writer.writeStartElement("version");
			((DimVersionImpl)this.getVersion()).write(writer);
			writer.writeEndElement();
			if (this.author != null)
			{
				writer.writeStartElement("author");
				writer.writeString(this.getAuthor());
				writer.writeEndElement();
			}
			if (this.company != null)
			{
				writer.writeStartElement("company");
				writer.writeString(this.company);
				writer.writeEndElement();
			}
			if (this.description != null)
			{
				writer.writeStartElement("description");
				writer.writeString(this.description);
				writer.writeEndElement();
			}
			if (this.comments != null)
			{
				writer.writeStartElement("comments");
				writer.writeString(this.comments);
				writer.writeEndElement();
			}
			if (!this.metaInfoCache.isEmpty())
			{
				writer.writeStartElement("metaInfo");
				IEnumerator enumerator = this.metaInfoCache.elements();
				while (enumerator.MoveNext())
				{
					writer.writeStartElement("metaTag");
					((DimMetaInfoImpl)enumerator.Current).write(writer);
					writer.writeEndElement();
				}
				writer.writeEndElement();
			}
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		private void InstanceConstructionHelper()
		{
			this.description = DimInfoImpl.DEFAULT_DESCRIPTION_VALUE;
			this.author = DimInfoImpl.DEFAULT_AUTHOR_VALUE;
			this.company = DimInfoImpl.DEFAULT_COMPANY_VALUE;
			this.comments = DimInfoImpl.DEFAULT_COMMENTS_VALUE;
			this.metaInfoCache = new DimInfoImpl.MetaInfoCache(this);
		}

		private class MetaInfoCache : DimObjectCache
		{
			private DimInfoImpl owner;

			public override string generateKey(string rawIdentifier)
			{
				return rawIdentifier;
			}

			public override string obtainRawIdentifier(object obj)
			{
				return ((IDimMetaInfo)obj).getName();
			}

			public override string getRawIdentifierName()
			{
				return "name";
			}

			public MetaInfoCache(DimInfoImpl owner)
			{
				this.owner = owner;
			}
		}
	}
}
