/*
 * Makes the LOW, MEDIUM and HIGH constants of IISApplicationProtectionType reachable from COM
 * through an object whose getters hold no state.
 */
using System;
using com.ms.vjsharp.lang;
namespace com.minonex.dim.cominterop
{
	/// <summary>
	/// ClassInterfaceType.None hides from COM clients any member that is not on
	/// IIISApplicationProtectionTypeFactory.
	/// </summary>
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	[com.ms.vjsharp.cor.JavaInterfaces("1;com/minonex/dim/cominterop/IIISApplicationProtectionTypeFactory;")]
	public class IISApplicationProtectionTypeFactory : IIISApplicationProtectionTypeFactory
	{
		/// <summary>
		/// Each getter returns the named static member as it is. Nothing here checks or converts
		/// it.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(17)]
		public com.minonex.dim.IISApplicationProtectionType getLowType()
		{
			return com.minonex.dim.IISApplicationProtectionType.LOW;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(17)]
		public com.minonex.dim.IISApplicationProtectionType getMediumType()
		{
			return com.minonex.dim.IISApplicationProtectionType.MEDIUM;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(17)]
		public com.minonex.dim.IISApplicationProtectionType getHighType()
		{
			return com.minonex.dim.IISApplicationProtectionType.HIGH;
		}
		public IISApplicationProtectionTypeFactory() : base()
		{
		}
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(32772)]
		virtual public System.Object MemberwiseClone()
		{
			// A throw from ObjectImpl.clone, such as the declared CloneNotSupportedException,
			// skips the memberwise copy.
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
