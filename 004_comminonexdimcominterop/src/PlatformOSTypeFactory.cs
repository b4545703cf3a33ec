using System;
using com.ms.vjsharp.lang;
using MinoNex.DIMAutomation;
namespace com.minonex.dim.cominterop
{
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	[com.ms.vjsharp.cor.JavaInterfaces("1;com/minonex/dim/cominterop/IPlatformOSTypeFactory;")]
	public class PlatformOSTypeFactory : IPlatformOSTypeFactory
	{
		[com.ms.vjsharp.cor.JavaFlags(17)]
		public MinoNex.DIMAutomation.PlatformOSType getWindowsType()
		{
			return MinoNex.DIMAutomation.PlatformOSType.WINDOWS;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(17)]
		public MinoNex.DIMAutomation.PlatformOSType getLinuxType()
		{
			return MinoNex.DIMAutomation.PlatformOSType.LINUX;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(17)]
		public MinoNex.DIMAutomation.PlatformOSType getHPUXType()
		{
			return MinoNex.DIMAutomation.PlatformOSType.HPUX;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(17)]
		public MinoNex.DIMAutomation.PlatformOSType getSolarisType()
		{
			return MinoNex.DIMAutomation.PlatformOSType.SOLARIS;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(17)]
		public MinoNex.DIMAutomation.PlatformOSType getAixType()
		{
			return MinoNex.DIMAutomation.PlatformOSType.AIX;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(17)]
		public MinoNex.DIMAutomation.PlatformOSType getMacOSType()
		{
			return MinoNex.DIMAutomation.PlatformOSType.MACOS;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(17)]
		public MinoNex.DIMAutomation.PlatformOSType getOS400Type()
		{
			return MinoNex.DIMAutomation.PlatformOSType.OS400;
		}
		public PlatformOSTypeFactory() : base()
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
