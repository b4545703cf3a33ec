using System;
using System.Runtime.InteropServices;

namespace com.minonex.dim.impl
{
	/// <summary>
	/// Implementation of <code>IDimMetaInfo</code>.
	/// </summary>
	[ComVisible(false)]
	public class DimMetaInfoImpl : AbstractDimNameValuePair, IDimMetaInfo
	{
        /// <summary>
	    /// Constructs a <code>DimMetaInfoImpl</code> object.
	    /// </summary>
	    /// <param name="dim"> dim </param>
        /// <param name="parent"> parent </param>
        public DimMetaInfoImpl(DeveloperInstallationManifestImpl dim, AbstractDimObject parent) : base(dim, parent)
        { }
        
        /// <summary>
	    /// Constructs a <code>DimMetaInfoImpl</code> object.
	    /// </summary>
	    /// <param name="name"> name </param>
	    /// <param name="dim"> dim </param>
        /// <param name="parent"> parent </param>
        public DimMetaInfoImpl(String name, DeveloperInstallationManifestImpl dim, AbstractDimObject parent) : base(name, dim, parent)
        { }
        
        #region AbstractDimNameValuePair implementation

		/// <summary>
		/// Returns the name of the element which should be written to
		/// the XML tag.
		/// </summary>
		public override String getElementName()
		{
			return "metaTag";
		}
		/// <summary>
		/// Returns the name of the element which should be used to write
		/// the <code>name</code> property.
		/// </summary>
		public override String getNameElementName()
		{
			return "name";
		}
		/// <summary>
		/// Returns the name of the element which should be used to write
		/// the <code>value</code> property.
		/// </summary>
		public override String getValueElementName()
		{
			return "value";
		}
		/// <summary>
		/// Returns the name of the element which should be used to write
		/// the <code>description</code> property.
		/// </summary>
		public override String getDescriptionElementName()
		{
			return "description";
		}

		#endregion
		#region IDimMetaInfo implementation
 
		public virtual String getName()
		{
            return getNameInternal("name");
		}
 
		public virtual void setName(String name)
        {
            setNameInternal(name, "name");
		}

		public virtual String getValue()
		{
            return getValueInternal("value");
		}

		public virtual void setValue(String value)
		{
            setValueInternal(value, "value");
		}
 
		public virtual String getDescription()
		{
            return getDescriptionInternal("description");
		}
 
		public virtual void setDescription(String description)
		{
            setDescriptionInternal(description, "description");
		}
		#endregion
	}
}
