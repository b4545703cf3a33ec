using System;
using System.Runtime.InteropServices;
using com.minonex.dim;
using com.minonex.dim.factory;
using com.minonex.dim.impl;
using com.minonex.dim.util;
using com.minonex.dim.i18n;
namespace com.minonex.dim.impl
{
	
	/// <summary>Represents an file-icon reference.</summary>
	[ComVisible(false)]
	public class DimIconImpl : AbstractDimObject, IDimIcon
	{
		/// <summary>
		/// Default value for the icon index.
		/// </summary>
		private const int DEFAULT_ICON_INDEX_VALUE = 0;
		
		private String filePath;
		private int iconIndex;
		
		/// <summary>
		/// Constructs an empty file-icon reference.
		/// </summary>
		/// <param name="dim">The <code>DimImpl</code> instance containing this instance.
		/// </param>
		public DimIconImpl(DeveloperInstallationManifestImpl dim, AbstractDimObject parent) : this("", dim, parent)
		{
		}
		
		
		/// <summary>
		/// Constructs a file-icon reference from the given file path.
		/// </summary>
		/// <param name="filePath">The path of the icon file.
		/// </param>
		/// <param name="dim">The <code>DimImpl</code> instance containing this instance.
		/// </param>
		public DimIconImpl(String filePath, DeveloperInstallationManifestImpl dim, AbstractDimObject parent) : base(dim, parent)
		{
			this.__initialize__();
			this.configureObject(filePath, DEFAULT_ICON_INDEX_VALUE);
		}
		
		
		private void  configureObject(String filePath, int iconIndex)
		{
			this.filePath = filePath;
			this.iconIndex = iconIndex;
		}
		
		
		public override void  parse(IDimXmlNode node)
		{
			String filePath = null;
			int iconIndex = DEFAULT_ICON_INDEX_VALUE;
			java.util.Enumeration attributes = node.attributes();
			while (attributes.hasMoreElements())
			{
				IDimXmlAttribute attribute = (IDimXmlAttribute) attributes.nextElement();
				String name = attribute.getLocalName();
				if (name.Equals("filePath"))
					filePath = attribute.getValue();
				else if (name.Equals("iconIndex"))
				{
					try
					{
						iconIndex = DimUtils.convertStringToInteger(attribute.getValue());
					}
					catch (java.lang.NumberFormatException)
					{
						throw new DimParseException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "parseError.invalidIntegerValue", new String[]{name, attribute.getValue()}));
					}
				}
			}
			if (filePath == null || filePath.Trim().Length == 0)
				throw new DimParseException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "parseError.missingAttribute", new String[]{node.getLocalName(), "filePath"}));
			configureObject(filePath, iconIndex);
		}
		
		public virtual void  setFilePath(String filePath)
		{
			if (filePath == null || filePath.Trim().Length == 0)
				throw new java.lang.IllegalArgumentException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.empty", new String[]{"filePath"}));
			this.filePath = filePath;
		}
		
		public virtual void  setIconIndex(int iconIndex)
		{
			if (iconIndex < 0)
				throw new java.lang.IllegalArgumentException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.negativeValue", new String[]{"iconIndex"}));
			this.iconIndex = iconIndex;
		}
		
		/// <summary>
		/// Accessor method for the file path.
		/// </summary>
		///
		/// <returns>Returns the filePath.</returns>
		virtual public String getFilePath()
		{
			return filePath;
		}
		
		
		/// <summary>
		/// Accessor method for the index of the icon in the source file.
		/// </summary>
		///
		/// <returns>Returns the index of the icon.</returns>
		virtual public int getIconIndex()
		{
			return iconIndex;
		}
		
		
		/// <summary>
		/// Writes the attributes of the current instance to the given writer.
		/// </summary>
		///
		/// <param name="writer">The <code>IDimXmlTextWriter</code> instance
		/// to which the state is written.</param>
		public override void  write(IDimXmlTextWriter writer)
		{
			writer.writeRequiredAttributeString("filePath", filePath);
			writer.writeAttributeInteger("iconIndex", iconIndex, DEFAULT_ICON_INDEX_VALUE);
		}
		private void  __initialize__()
		{
			iconIndex = DEFAULT_ICON_INDEX_VALUE;
		}
	} // END: class DimIconImpl implements IDimIcon
}
