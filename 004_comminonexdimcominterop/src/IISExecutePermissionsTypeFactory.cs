/*
 * Serves the NONE, SCRIPTS_ONLY and SCRIPTS_AND_EXECUTABLES constants of IISExecutePermissionsType
 * to COM code through instance getters on an object with no state.
 */
using System;
using com.ms.vjsharp.lang;
namespace com.minonex.dim.cominterop
{
	/// <summary>
	/// No class interface is produced, so COM binds only to IIISExecutePermissionsTypeFactory.
	/// </summary>
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	[com.ms.vjsharp.cor.JavaInterfaces("1;com/minonex/dim/cominterop/IIISExecutePermissionsTypeFactory;")]
	public class IISExecutePermissionsTypeFactory : IIISExecutePermissionsTypeFactory
	{
		[com.ms.vjsharp.cor.JavaFlags(17)]
		public com.minonex.dim.IISExecutePermissionsType getNoneType()
		{
			return com.minonex.dim.IISExecutePermissionsType.NONE;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(17)]
		public com.minonex.dim.IISExecutePermissionsType getScriptsOnlyType()
		{
			return com.minonex.dim.IISExecutePermissionsType.SCRIPTS_ONLY;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(17)]
		public com.minonex.dim.IISExecutePermissionsType getScriptsAndExecutablesType()
		{
			return com.minonex.dim.IISExecutePermissionsType.SCRIPTS_AND_EXECUTABLES;
		}
		/// <summary>
		/// The constructor sets nothing and every instance behaves the same, so a caller can create
		/// one and reuse it.
		/// </summary>
		public IISExecutePermissionsTypeFactory() : base()
		{
		}
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(32772)]
		virtual public System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		
		[com.ms.vjsharp.cor.JavaFlags(32769)]
		public override System.String ToString()
		{
			// The ToString text comes from ObjectImpl.jloToString instead of Object's default.
			return ObjectImpl.jloToString(this);
		}
	}
}
