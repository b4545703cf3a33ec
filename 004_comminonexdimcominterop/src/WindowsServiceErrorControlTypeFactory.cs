using System;
using com.ms.vjsharp.lang;
using MinoNex.DIMAutomation;
namespace com.minonex.dim.cominterop
{
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	[com.ms.vjsharp.cor.JavaInterfaces("1;com/minonex/dim/cominterop/IWindowsServiceErrorControlTypeFactory;")]
	public class WindowsServiceErrorControlTypeFactory : IWindowsServiceErrorControlTypeFactory
	{
		[com.ms.vjsharp.cor.JavaFlags(17)]
		public MinoNex.DIMAutomation.WindowsServiceErrorControlType getLogErrorAndRestartType()
		{
			return MinoNex.DIMAutomation.WindowsServiceErrorControlType.LOG_ERROR_AND_RESTART;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(17)]
		public MinoNex.DIMAutomation.WindowsServiceErrorControlType getLogErrorDisplayMessageContinueType()
		{
			return MinoNex.DIMAutomation.WindowsServiceErrorControlType.LOG_ERROR_DISPLAY_MESSAGE_CONTINUE;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(17)]
		public MinoNex.DIMAutomation.WindowsServiceErrorControlType getLogErrorAndContinueType()
		{
			return MinoNex.DIMAutomation.WindowsServiceErrorControlType.LOG_ERROR_AND_CONTINUE;
		}
		public WindowsServiceErrorControlTypeFactory() : base()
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
