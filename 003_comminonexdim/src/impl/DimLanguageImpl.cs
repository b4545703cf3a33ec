using System;
using System.Runtime.InteropServices;

using com.minonex.dim.factory;

namespace com.minonex.dim.impl
{
	/// <summary>
	/// Implementation of <code>IDimLanguage</code>.
	/// </summary>
	[ComVisible(false)]
	public class DimLanguageImpl : AbstractDimObject, IDimLanguage
	{
        #region Constants

        private static String DEFAULT_COUNTRY_VALUE;
		private static String DEFAULT_VARIANT_VALUE;
		private static String DEFAULT_COMMENTS_VALUE;

		#endregion

        #region  fields

        /** Unique identifier for this language. */
		private String id;
		/** Name of this language. */
		private String name;
		/** Country of this language. */
		private String country;
		/** Variant of this language. */
		private String variant;
		/** Comments about the language. */
		private String comments;

		#endregion

        /// <summary>
	    /// Constructs a <code>DimLanguageImpl</code> object.
	    /// </summary>
	    /// <param name="dim"> dim </param>
        public DimLanguageImpl(DeveloperInstallationManifestImpl dim) : this("", "", dim){}
        
        /// <summary>
	    /// Constructs a <code>DimLanguageImpl</code> object.
	    /// </summary>
	    /// <param name="id"> id </param>
	    /// <param name="name"> name </param>
	    /// <param name="dim"> dim </param>
        public DimLanguageImpl(String id, String name, DeveloperInstallationManifestImpl dim) : this(id, name, DEFAULT_COUNTRY_VALUE, DEFAULT_VARIANT_VALUE, dim)
	    { }
        /// <summary>
	    /// Constructs a <code>DimLanguageImpl</code> object.
	    /// </summary>
	    /// <param name="id"> id </param>
	    /// <param name="name"> name </param>
	    /// <param name="country"> country </param>
	    /// <param name="dim"> dim </param>
        public DimLanguageImpl(String id, String name, String country, DeveloperInstallationManifestImpl dim) : this(id, name, country, DEFAULT_VARIANT_VALUE, dim)
	    { }
        /// <summary>
	    /// Constructs a <code>DimLanguageImpl</code> object.
	    /// </summary>
	    /// <param name="id"> id </param>
	    /// <param name="name"> name </param>
	    /// <param name="country"> country </param>
	    /// <param name="variant"> variant </param>
	    /// <param name="dim"> dim </param>
        public DimLanguageImpl(String id, String name, String country, String variant, DeveloperInstallationManifestImpl dim) : base(dim, null)
        {
            this.country = DEFAULT_COUNTRY_VALUE;
            this.variant = DEFAULT_VARIANT_VALUE;
            comments = DEFAULT_COMMENTS_VALUE;
            
            configureObject(id, name, country, variant);
        }

        /// <summary>
        /// Configures this object with the given copmonents.
        /// </summary>
        /// <param name="id"> id </param>
        /// <param name="name"> name </param>
        /// <param name="country"> country </param>
        /// <param name="variant"> variant </param>
        private void configureObject(String id, String name, String country, String variant)
        {
            this.id = id;
            this.name = name;
            this.country = country;
            this.variant = variant;
        }

        /// <summary>
		/// Parses an <code>IDimXmlNode</code>.
		/// </summary>
		/// <param name="node"> node </param>
		/// <exception cref="DimParseException">
		/// If a parsing error occurs.
        /// </exception>
		public override void parse(IDimXmlNode node)
		{
			String id = null;
			String name = null;
			String country = DEFAULT_COUNTRY_VALUE;
			String variant = DEFAULT_VARIANT_VALUE;
			String comments = DEFAULT_COMMENTS_VALUE;
			java.util.Enumeration atts = node.attributes();
			while(atts.hasMoreElements())
			{
				IDimXmlAttribute attribute = (IDimXmlAttribute)atts.nextElement();
				String localName = attribute.getLocalName();
				if(localName.Equals("ID"))
				{
					id = attribute.getValue();
				}
				else if (localName.Equals("name"))
				{
					name = attribute.getValue();
				}
				else if (localName.Equals("country"))
				{
					country = attribute.getValue();
				}
				else if (localName.Equals("variant"))
				{
					variant = attribute.getValue();
				}
			}
			java.util.Enumeration children = node.children();
			while(children.hasMoreElements())
			{
				IDimXmlNode child = (IDimXmlNode)children.nextElement();
				String localName = child.getLocalName();
				if(localName != null)
				{
					if(localName.Equals("comments"))
					{
						comments = child.getInnerText();
					}
				}
			}
			if(id == null || id.Trim().Length == 0)
			{
				throw new DimParseException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "parseError.missingAttribute", new String[] { node.getLocalName(), "ID" }));
			}
			else if(!DimUtils.isValidIdExpression(id))
			{
				throw new DimParseException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidIdExpression", new String[] { "ID", id }));
			}
			else if(name == null || name.Trim().Length == 0)
			{
				throw new DimParseException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "parseError.missingAttribute", new String[] { node.getLocalName(), "name" }));
			}

            configureObject(id, name, country, variant);
            setComments(comments);
		}
        

        #region IDimLanguage implementation
 
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
		public virtual void setId(string id)
		{
			try
			{
				if (id == null || com.ms.vjsharp.lang.StringImpl.trim(id).Length == 0)
					throw new java.lang.IllegalArgumentException(com.minonex.dim.impl.LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.empty", new string[] { "id" }));
				if (!com.minonex.dim.impl.DimUtils.isValidIdExpression(id))
					throw new java.lang.IllegalArgumentException(com.minonex.dim.impl.LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidIdExpression", new string[] { "id", id }));
				getLanguageCache().changeId(id, this.id, this);
				this.id = id;
			}
			catch (System.Exception e)
			{
				handleAsDuplicateKeyException(java.lang.Throwable.wrap(e));
			}
		}

		public virtual String getId()
		{
			return id;
		}
 
		public virtual void setName(string name)
		{
			if (name == null || com.ms.vjsharp.lang.StringImpl.trim(name).Length == 0)
				throw new java.lang.IllegalArgumentException(com.minonex.dim.impl.LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.empty", new string[] { "name" }));
			this.name = name;
		}

		public virtual String getName()
		{
			return name;
		}

		public virtual String getCountry()
		{
			return country;
		}

		public virtual void setCountry(String country)
		{
			this.country = country;
		}
 
		public virtual String getVariant()
		{
			return variant;
		}

		public virtual void setVariant(String variant)
		{
			this.variant = variant;
		}
 
		public virtual String getComments()
		{
			return comments;
		}

		public virtual void setComments(String comments)
		{
			this.comments = comments;
		}
		#endregion

        /// <summary>
		/// Writes this object as XML to the specified writer.
		/// </summary>
		/// <param name="writer"> writer </param>
		public override void write(IDimXmlTextWriter writer)
		{
			// id
			writer.writeRequiredAttributeString("ID", id);
			// name
			writer.writeRequiredAttributeString("name", name);
			// country (optional)
			writer.writeAttributeString("country", country, DEFAULT_COUNTRY_VALUE);
			// variant (optional)
			writer.writeAttributeString("variant", variant, DEFAULT_VARIANT_VALUE);
			// comments (optional)
			if(comments != null)
			{
				writer.writeStartElement("comments");
				writer.writeString(comments);
				writer.writeEndElement();
			}
		}
	}
}
