/*
 * Lets COM callers get the LOCAL_MACHINE and DOMAIN values of SystemAccountScopeType from a
 * factory object. Nothing is stored between calls.
 */
using System;
using com.ms.vjsharp.lang;
namespace com.minonex.dim.cominterop
{
	/// <summary>
	/// No class interface is generated, so COM reaches only the members of
	/// ISystemAccountScopeTypeFactory.
	/// </summary>
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	[com.ms.vjsharp.cor.JavaInterfaces("1;com/minonex/dim/cominterop/ISystemAccountScopeTypeFactory;")]
	public class SystemAccountScopeTypeFactory : ISystemAccountScopeTypeFactory
	{
		[com.ms.vjsharp.cor.JavaFlags(17)]
		public com.minonex.dim.SystemAccountScopeType getLocalMachineType()
		{
			return com.minonex.dim.SystemAccountScopeType.LOCAL_MACHINE;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(17)]
		public com.minonex.dim.SystemAccountScopeType getDomainType()
		{
			return com.minonex.dim.SystemAccountScopeType.DOMAIN;
		}
		/// <summary>
		/// COM needs this public parameterless constructor to create the object.
		/// </summary>
		public SystemAccountScopeTypeFactory() : base()
		{
		}
		
		[com.ms.vjsharp.cor.JavaFlags(32772)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		virtual public System.Object MemberwiseClone()
		{
			// If ObjectImpl.clone throws, such as the declared CloneNotSupportedException, the
			// memberwise copy is skipped.
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		
		[com.ms.vjsharp.cor.JavaFlags(32769)]
		public override System.String ToString()
		{
			return ObjectImpl.jloToString(this);
		}
	}
}
