using System;
using com.ms.vjsharp.lang;
using MinoNex.DIMAutomation;
namespace com.minonex.dim.cominterop
{
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	[com.ms.vjsharp.cor.JavaInterfaces("1;com/minonex/dim/cominterop/IWindowsServiceStartTypeFactory;")]
	public class WindowsServiceStartTypeFactory : IWindowsServiceStartTypeFactory
	{
		[com.ms.vjsharp.cor.JavaFlags(17)]
		public MinoNex.DIMAutomation.WindowsServiceStartType getAutomaticType()
		{
			return MinoNex.DIMAutomation.WindowsServiceStartType.AUTOMATIC;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(17)]
		public MinoNex.DIMAutomation.WindowsServiceStartType getOnDemandType()
		{
			return MinoNex.DIMAutomation.WindowsServiceStartType.ON_DEMAND;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(17)]
		public MinoNex.DIMAutomation.WindowsServiceStartType getByOSLoaderType()
		{
			return MinoNex.DIMAutomation.WindowsServiceStartType.BY_OS_LOADER;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(17)]
		public MinoNex.DIMAutomation.WindowsServiceStartType getSystemType()
		{
			return MinoNex.DIMAutomation.WindowsServiceStartType.SYSTEM;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(17)]
		public MinoNex.DIMAutomation.WindowsServiceStartType getDisabledType()
		{
			return MinoNex.DIMAutomation.WindowsServiceStartType.DISABLED;
		}
		public WindowsServiceStartTypeFactory() : base()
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
