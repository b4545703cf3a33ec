using System.Runtime.InteropServices;

namespace com.minonex.dim.impl
{
	/// <summary>
	/// Implementation of <code>IDimInstallerClassArgument</code>.
	/// </summary>
	[ComVisible(false)]
	public class DimInstallerClassArgumentImpl : AbstractDimNameValuePair, IDimInstallerClassArgument
	{
        
        /// <summary>
	    /// Constructs a <code>DimInstallerClassArgumentImpl</code> object.
	    /// </summary>
	    /// <param name="dim"> dim </param>
        /// <param name="parent"> parent </param>
        public DimInstallerClassArgumentImpl(DeveloperInstallationManifestImpl dim, AbstractDimObject parent) : base(dim, parent)
        { }
        
        /// <summary>
	    /// Constructs a <code>DimInstallerClassArgumentImpl</code> object.
	    /// </summary>
	    /// <param name="name"> name </param>
	    /// <param name="dim"> dim </param>
        /// <param name="parent"> parent </param>
        public DimInstallerClassArgumentImpl(string name, DeveloperInstallationManifestImpl dim, AbstractDimObject parent) : base(name, dim, parent)
        { }
        
        #region AbstractDimNameValuePair implementation

		/// <summary>
		/// Returns the name of the element which should be written to
		/// the XML tag.
		/// </summary>
		public override string getElementName()
		{
			return "argument";
		}
		/// <summary>
		/// Returns the name of the element which should be used to write
		/// the <code>name</code> property.
		/// </summary>
		public override string getNameElementName()
		{
			return "name";
		}
		/// <summary>
		/// Returns the name of the element which should be used to write
		/// the <code>value</code> property.
		/// </summary>
		public override string getValueElementName()
		{
			return "value";
		}
		/// <summary>
		/// Returns the name of the element which should be used to write
		/// the <code>description</code> property.
		/// </summary>
		public override string getDescriptionElementName()
		{
			return "description";
		}

		#endregion
		#region IDimInstallerClassArgument implementation
 
		public virtual string getName()
		{
            return getNameInternal("name");
		}
 
		public virtual void setName(string name)
        {
            setNameInternal(name, "name");
		}

		public virtual string getValue()
		{
            return getValueInternal("value");
		}

		public virtual void setValue(string value)
		{
            setValueInternal(value, "value");
		}
 
		public virtual string getDescription()
		{
            return getDescriptionInternal("description");
		}
 
		public virtual void setDescription(string description)
		{
            setDescriptionInternal(description, "description");
		}
		#endregion
	}
}
