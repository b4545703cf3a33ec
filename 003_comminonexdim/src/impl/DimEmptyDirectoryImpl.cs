namespace com.minonex.dim.impl
{
	
	using System;
	using com.minonex.dim.factory;
	
	[System.Runtime.InteropServices.ComVisibleAttribute(false)]
	public class DimEmptyDirectoryImpl:AbstractDimObject, IDimEmptyDirectory
	{
		
		/// <summary> Constructor for DimEmptyDirectoryImpl.
		/// 
		/// </summary>
		/// <param name="dim">parent InstallManifestImpl of this object.
		/// </param>
		/// <param name="parent">AbstractDimObj that acts as parent of this object.
		/// </param>
		public DimEmptyDirectoryImpl(DeveloperInstallationManifestImpl dim, AbstractDimObject parent):this("", "", dim, parent)
		{
		}
		
		/// <summary> Constructor for DimEmptyDirectoryImpl.
		/// 
		/// </summary>
		/// <param name="id">uuid for this object.
		/// </param>
		/// <param name="name">name of the DimInstallDir
		/// </param>
		/// <param name="dim">parent InstallManifestImpl of this object.
		/// </param>
		/// <param name="parent">AbstractDimObj that acts as parent of this object.
		/// </param>
		public DimEmptyDirectoryImpl(System.String id, System.String name, DeveloperInstallationManifestImpl dim, AbstractDimObject parent):base(dim, parent)
		{
			
			configureObject(id, name, DEFAULT_COMMENTS_VALUE);
			
		}
		
		private void  configureObject(System.String id, System.String name, System.String comments)
		{
			this.uuid = id;
			this.name = name;
			this.comments = comments;
		}
		
		
		public override void  parse(IDimXmlNode node)
		{
			System.String uuid = null;
			System.String name = null;
			System.String comments = DEFAULT_COMMENTS_VALUE;
			java.util.Enumeration atts = node.attributes();
			while (atts.hasMoreElements())
			{
				IDimXmlAttribute attribute = (IDimXmlAttribute) atts.nextElement();
				if (attribute.getLocalName().Equals("uuid"))
					uuid = attribute.getValue();
				else if (attribute.getLocalName().Equals("name"))
					name = attribute.getValue();
			}
			java.util.Enumeration children = node.children();
			while (children.hasMoreElements())
			{
				IDimXmlNode child = (IDimXmlNode) children.nextElement();
				if ("comments".Equals(child.getLocalName()))
					comments = child.getInnerText();
			}
			if (name == null || name.Trim().Length == 0)
				throw new DimParseException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "parseError.missingAttribute", new System.String[]{node.getLocalName(), "name"}));
			registerParsedUuid(uuid, node);
			configureObject(uuid, name, comments);
		}
		
		public virtual void  setUuid(System.String uuid)
		{
			try
			{
				changeUuid(uuid, this.uuid);
				this.uuid = uuid;
			}
			catch (System.Exception e)
			{
				handleAsDuplicateKeyException(java.lang.Throwable.wrap(e));
			}
		}
		
		public virtual void  setName(System.String name)
		{
			if (name == null || name.Trim().Length == 0)
				throw new java.lang.IllegalArgumentException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.empty", new System.String[]{"name"}));
			this.name = name;
		}
		
		/// <returns> uuid 
		/// </returns>
		public virtual System.String getUuid()
		{
			return uuid;
		}
		
		/// <param name="writer">parent writer to be used for serializing object.
		/// 
		/// </param>
		public override void  write(IDimXmlTextWriter writer)
		{
			
			
			// uuid is a required attribute
			writer.writeRequiredAttributeString("uuid", uuid);
			
			// name is a required attribute
			writer.writeRequiredAttributeString("name", name);
			
			// if there is a comments, write the whole element
			if (comments != null)
			{
				writer.writeStartElement("comments");
				writer.writeString(comments);
				writer.writeEndElement();
			}
			
		}
		
		/// <returns> name of the contained file. This is an attribute in the xml document. 
		/// </returns>
		public virtual System.String getName()
		{
			return name;
		}
		
		/// <summary> Returns the comments for this file reference, or null if no comment
		/// has been set.
		/// 
		/// </summary>
		/// <returns> the comments for this object, or null if no comment has been set
		/// </returns>
		public virtual System.String getComments()
		{
			return comments;
		}
		
		/// <summary> Sets a user comment for this object.
		/// 
		/// </summary>
		/// <param name="comments"> a comment for this object, or null to remove the comment
		/// </param>
		public virtual void  setComments(System.String comments)
		{
			this.comments = comments;
		}
		
		/// <summary> Delete this object and remove references to it
		/// </summary>
		public override void  delete()
		{
			base.delete();
			
			// remove refererences to this object
			getUuidCache().removeUuid(uuid);
		}
		
		private static System.String DEFAULT_COMMENTS_VALUE = null;
		
		private System.String uuid;
		private System.String name;
		private System.String comments;
	}
}
