namespace com.minonex.dim.impl
{
	using System.Runtime.InteropServices;
	using com.ms.vjsharp.lang;
	
	/// <summary>
	/// <p><code>InternalReferenceLink</code> serves as a link between
	/// two references in the DIM model.
	/// </summary>
	[ComVisible(false)]
	[com.ms.vjsharp.cor.JavaFlags(32)]
	public class InternalReferenceLink : AbstractDimObject, com.minonex.dim.IDimObject
	{
		/// <summary>
		/// <p>Constructs a new <code>InternalReferenceLink</code>.
		/// </summary> 
		[com.ms.vjsharp.cor.JavaFlags(4)]
		public InternalReferenceLink(DeveloperInstallationManifestImpl dim, AbstractDimObject parent)
			: base(dim, parent)
		{
		}
		
		
		/// <summary>
		/// <p>This method is required by <code>AbstractDimObject</code>.
		/// </summary>
		/// <exception cref="com.minonex.dim.factory.DimParseException">
		/// </exception>
		[com.ms.vjsharp.cor.JavaFlags(4)]
		public override void parse(com.minonex.dim.factory.IDimXmlNode node)
		{
		}
		
		
		/// <summary>
		/// <p>This method is required by <code>AbstractDimObject</code>.
		/// </summary>
		/// <exception cref="com.minonex.dim.factory.DimWriteException">
		/// </exception>
		[com.ms.vjsharp.cor.JavaFlags(4)]
		public override void write(com.minonex.dim.factory.IDimXmlTextWriter writer)
		{
		}
	}
}
