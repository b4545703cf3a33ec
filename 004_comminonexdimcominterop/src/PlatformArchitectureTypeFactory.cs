/*
 * Offers the five PlatformArchitectureType constants, X86, IA64, AMD64, SPARC and PARISC, through
 * instance methods that can be called over COM. The factory keeps no fields, so the getters can be
 * called in any order on any instance, and each returns only its matching static member.
 */
using System;
using com.ms.vjsharp.lang;
namespace com.minonex.dim.cominterop
{
	/// <summary>
	/// Without a class interface, COM sees only IPlatformArchitectureTypeFactory, so any getter
	/// added here must be declared there too.
	/// </summary>
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	[com.ms.vjsharp.cor.JavaInterfaces("1;com/minonex/dim/cominterop/IPlatformArchitectureTypeFactory;")]
	public class PlatformArchitectureTypeFactory : IPlatformArchitectureTypeFactory
	{
		[com.ms.vjsharp.cor.JavaFlags(17)]
		public com.minonex.dim.PlatformArchitectureType getX86Type()
		{
			return com.minonex.dim.PlatformArchitectureType.X86;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(17)]
		public com.minonex.dim.PlatformArchitectureType getIA64Type()
		{
			return com.minonex.dim.PlatformArchitectureType.IA64;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(17)]
		public com.minonex.dim.PlatformArchitectureType getAMD64Type()
		{
			return com.minonex.dim.PlatformArchitectureType.AMD64;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(17)]
		public com.minonex.dim.PlatformArchitectureType getSparcType()
		{
			return com.minonex.dim.PlatformArchitectureType.SPARC;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(17)]
		public com.minonex.dim.PlatformArchitectureType getPariscType()
		{
			return com.minonex.dim.PlatformArchitectureType.PARISC;
		}
		public PlatformArchitectureTypeFactory() : base()
		{
		}
		
		[com.ms.vjsharp.cor.JavaFlags(32772)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		virtual public System.Object MemberwiseClone()
		{
			// ObjectImpl.clone is called first, and if it throws, the shallow copy is skipped. The
			// class has no fields, so a copy carries no data.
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
