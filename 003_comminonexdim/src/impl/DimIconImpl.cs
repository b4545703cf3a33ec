using System;
using System.Runtime.InteropServices;
using com.minonex.dim;
using com.minonex.dim.factory;
using com.minonex.dim.impl;
using com.minonex.dim.util;
using com.minonex.dim.i18n;
using com.minonex.dim.type;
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
