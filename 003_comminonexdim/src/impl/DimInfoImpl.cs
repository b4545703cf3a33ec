/*
 * Holds the descriptive header of a manifest: a required name and version, optional author,
 * company, description and comments, and a set of named meta entries kept in MetaInfoCache. parse
 * depends on order: the first child must be name and the second version, and the remaining
 * children are read only after both checks pass. write mirrors this layout, writing name and
 * version first and each optional part only when it is set. Meta entries come from parse or
 * createMetaInfo and are keyed by name, so a repeated name is rejected.
 */
using System;
using System.Collections;
using System.ComponentModel;

using com.minonex.dim;
using com.ms.vjsharp.lang;
using com.minonex.dim.factory;

namespace com.minonex.dim.impl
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

		/// <summary>
		/// The base is given a null parent, so this object has no parent object; the version starts
		/// as a fresh DimVersionImpl.
		/// </summary>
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

		/// <summary>
		/// name and version are read by position. If the first child is not name, or the second is
		/// not version, the matching local variable stays null and the parse fails even when those
		/// elements appear later. For example, the children version then name leave both null, and
		/// the name check throws first.
		/// </summary>
		public override void parse(IDimXmlNode node)
		{
			string innerText = null;
			IDimVersion dimVersionImpl = null;
			java.util.Enumeration enumerator = node.children();
			IDimXmlNode current = null;
			if (enumerator.hasMoreElements())
			{
				current = (IDimXmlNode)enumerator.nextElement();
				if (StringImpl.equals(current.getLocalName(), "name"))
				{
					innerText = current.getInnerText();
				}
			}
			if (enumerator.hasMoreElements())
			{
				current = (IDimXmlNode)enumerator.nextElement();
				if (StringImpl.equals(current.getLocalName(), "version"))
				{
					dimVersionImpl = new DimVersionImpl(base.getDimImpl(), this);
					((DimVersionImpl)dimVersionImpl).parse(current);
				}
			}
			// A name made only of whitespace counts as missing.
			if (innerText == null || StringImpl.trim(innerText).Length == 0)
			{
				throw new DimParseException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "parseError.missingChild", new string[] { node.getLocalName(), "name" }));
			}
			if (dimVersionImpl == null)
			{
				throw new DimParseException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "parseError.missingChild", new string[] { node.getLocalName(), "version" }));
			}
			// Name and version are committed before the optional children are read. An error
			// thrown later from parseMetaInfo leaves them already replaced and keeps any meta
			// entries stored up to that point.
			this.configureObject(innerText, dimVersionImpl);
			// Optional children may come in any order after version. A repeated element overwrites
			// the earlier value, and unknown names are ignored.
			while (enumerator.hasMoreElements())
			{
				current = (IDimXmlNode)enumerator.nextElement();
				string localName1 = current.getLocalName();
				if (localName1 != null)
				{
					if (StringImpl.equals(localName1, "author"))
					{
						this.setAuthor(current.getInnerText());
					}
					else if (StringImpl.equals(localName1, "company"))
					{
						this.setCompany(current.getInnerText());
					}
					else if (StringImpl.equals(localName1, "description"))
					{
						this.setDescription(current.getInnerText());
					}
					else if (StringImpl.equals(localName1, "comments"))
					{
						this.setComments(current.getInnerText());
					}
					else if (StringImpl.equals(localName1, "metaInfo"))
					{
						this.parseMetaInfo(current);
					}
				}
			}
		}

		private void parseMetaInfo(IDimXmlNode node)
		{
			java.util.Enumeration enumerator = node.children();
			while (enumerator.hasMoreElements())
			{
				IDimXmlNode current = (IDimXmlNode)enumerator.nextElement();
				string localName = current.getLocalName();
				if (localName != null && StringImpl.equals(localName, "metaTag"))
				{
					// Each metaTag element becomes its own DimMetaInfoImpl parsed from that
					// element. A tag whose name is already stored fails in store and is rethrown
					// as DimParseException.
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

		public virtual void setName(string name)
		{
			if (name == null || StringImpl.trim(name).Length == 0)
			{
				throw new java.lang.IllegalArgumentException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.empty", new string[] { "name" }));
			}
			this.name = name;
		}

		/// <summary>
		/// Each overload replaces the version object with a new one, so a reference obtained
		/// earlier from getVersion no longer reflects this object's version.
		/// </summary>
		public virtual void setVersion(string major, string minor)
		{
			this.version = new DimVersionImpl(major, minor, this.getDimImpl(), this);
		}

		public virtual void setVersion(string major, string minor, string build)
		{
			this.version = new DimVersionImpl(major, minor, build, this.getDimImpl(), this);
		}

		public virtual void setVersion(string major, string minor, string build, string revision)
		{
			this.version = new DimVersionImpl(major, minor, build, revision, this.getDimImpl(), this);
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

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
		public virtual IDimMetaInfo createMetaInfo(string name, string value)
		{
			// Delegates with a null description.
			return createMetaInfo(name, value, null);
		}
		
		/// <summary>
		/// The name must be non-blank and pass DimUtils.isValidIdExpression, the value must be
		/// non-null, and the description may be null. All failures, including a duplicate name from
		/// store, go through handleAsDuplicateKeyException; null is returned only if that call does
		/// not throw.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
		public virtual IDimMetaInfo createMetaInfo(string name, string value, string description)
		{
			try
			{
				if (name == null || com.ms.vjsharp.lang.StringImpl.trim(name).Length == 0)
					throw new java.lang.IllegalArgumentException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.empty", new string[] { "name" }));
				if (!DimUtils.isValidIdExpression(name))
					throw new java.lang.IllegalArgumentException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidIdExpression", new string[] { "name", name }));
				if (value == null)
					throw new java.lang.IllegalArgumentException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.null", new string[] { "value" }));
				DimMetaInfoImpl obj = new DimMetaInfoImpl(name, getDimImpl(), this);
				obj.setValue(value);
				obj.setDescription(description);
				metaInfoCache.store(obj);
				return obj;
			}
			catch (System.Exception e)
			{
				handleAsDuplicateKeyException(java.lang.Throwable.wrap(e));
				return null;
			}
		}
		
		public virtual IDimMetaInfo getMetaInfo(string name)
		{
			return (IDimMetaInfo)metaInfoCache.retrieve(name);
		}
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DimException;")]
		public virtual void deleteMetaInfo(IDimMetaInfo metaInfo)
		{
			try
			{
				if (metaInfo != null)
				{
					// Only entries held by this cache can be deleted. validateDeletion runs before
					// removal, so a refused deletion leaves the entry stored.
					if (!metaInfoCache.contains(metaInfo))
						throw new DimException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "cache.deleteError.notOwner"));
					((AbstractDimObject)metaInfo).validateDeletion();
					metaInfoCache.remove(metaInfo);
					((AbstractDimObject)metaInfo).delete();
				}
			}
			catch (System.Exception e)
			{
				handleAsDimException(java.lang.Throwable.wrap(e));
			}
		}
		
		public virtual IDimMetaInfo[] getMetaInfos()
		{
			// Builds a snapshot array sized from the cache count; later changes to the cache do
			// not affect it.
			IDimMetaInfo[] result = new IDimMetaInfo[metaInfoCache.size()];
			int index = 0;
			for (java.util.Enumeration en = metaInfoCache.elements(); en.hasMoreElements(); )
				result[index++] = (IDimMetaInfo)en.nextElement();
			return result;
		}
		
		/// <summary>
		/// name and version are always written first, in the order parse requires. Each optional
		/// text element follows only when its field is non-null, and metaInfo only when the cache
		/// holds entries.
		/// </summary>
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
				java.util.Enumeration enumerator = this.metaInfoCache.elements();
				while (enumerator.hasMoreElements())
				{
					writer.writeStartElement("metaTag");
					((DimMetaInfoImpl)enumerator.nextElement()).write(writer);
					writer.writeEndElement();
				}
				writer.writeEndElement();
			}
		}

		/// <summary>
		/// Sets the optional text fields to their DEFAULT_ values and creates the meta cache. It
		/// must run before parse or createMetaInfo, because both store entries into that cache.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		private void InstanceConstructionHelper()
		{
			this.description = DimInfoImpl.DEFAULT_DESCRIPTION_VALUE;
			this.author = DimInfoImpl.DEFAULT_AUTHOR_VALUE;
			this.company = DimInfoImpl.DEFAULT_COMPANY_VALUE;
			this.comments = DimInfoImpl.DEFAULT_COMMENTS_VALUE;
			this.metaInfoCache = new DimInfoImpl.MetaInfoCache(this);
		}

		/// <summary>
		/// Keys each entry by its getName value unchanged, which is the name getMetaInfo looks up.
		/// </summary>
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
