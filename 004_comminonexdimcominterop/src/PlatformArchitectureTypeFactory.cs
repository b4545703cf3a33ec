using System;
using com.ms.vjsharp.lang;
using MinoNex.DIMAutomation;
namespace com.minonex.dim.cominterop
{
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	[com.ms.vjsharp.cor.JavaInterfaces("1;com/minonex/dim/cominterop/IPlatformArchitectureTypeFactory;")]
	public class PlatformArchitectureTypeFactory : IPlatformArchitectureTypeFactory
	{
		[com.ms.vjsharp.cor.JavaFlags(17)]
		public MinoNex.DIMAutomation.PlatformArchitectureType getX86Type()
		{
			return MinoNex.DIMAutomation.PlatformArchitectureType.X86;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(17)]
		public MinoNex.DIMAutomation.PlatformArchitectureType getIA64Type()
		{
			return MinoNex.DIMAutomation.PlatformArchitectureType.IA64;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(17)]
		public MinoNex.DIMAutomation.PlatformArchitectureType getAMD64Type()
		{
			return MinoNex.DIMAutomation.PlatformArchitectureType.AMD64;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(17)]
		public MinoNex.DIMAutomation.PlatformArchitectureType getSparcType()
		{
			return MinoNex.DIMAutomation.PlatformArchitectureType.SPARC;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(17)]
		public MinoNex.DIMAutomation.PlatformArchitectureType getPariscType()
		{
			return MinoNex.DIMAutomation.PlatformArchitectureType.PARISC;
		}
		public PlatformArchitectureTypeFactory() : base()
		{
		}
		
		[com.ms.vjsharp.cor.JavaFlags(32772)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		virtual public System.Object MemberwiseClone()
		{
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
