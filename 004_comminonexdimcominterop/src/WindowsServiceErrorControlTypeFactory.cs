/*
 * Returns the three WindowsServiceErrorControlType constants to COM callers. The factory reads no
 * service and holds no state.
 */
using System;
using com.ms.vjsharp.lang;
namespace com.minonex.dim.cominterop
{
	/// <summary>
	/// ClassInterfaceType.None means COM callers reach only IWindowsServiceErrorControlTypeFactory.
	/// </summary>
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	[com.ms.vjsharp.cor.JavaInterfaces("1;com/minonex/dim/cominterop/IWindowsServiceErrorControlTypeFactory;")]
	public class WindowsServiceErrorControlTypeFactory : IWindowsServiceErrorControlTypeFactory
	{
		[com.ms.vjsharp.cor.JavaFlags(17)]
		public com.minonex.dim.WindowsServiceErrorControlType getLogErrorAndRestartType()
		{
			return com.minonex.dim.WindowsServiceErrorControlType.LOG_ERROR_AND_RESTART;
		}
		
		/// <summary>
		/// LOG_ERROR_DISPLAY_MESSAGE_CONTINUE and LOG_ERROR_AND_CONTINUE are separate values, so
		/// choose the getter by its exact name.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(17)]
		public com.minonex.dim.WindowsServiceErrorControlType getLogErrorDisplayMessageContinueType()
		{
			return com.minonex.dim.WindowsServiceErrorControlType.LOG_ERROR_DISPLAY_MESSAGE_CONTINUE;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(17)]
		public com.minonex.dim.WindowsServiceErrorControlType getLogErrorAndContinueType()
		{
			return com.minonex.dim.WindowsServiceErrorControlType.LOG_ERROR_AND_CONTINUE;
		}
		/// <summary>
		/// A public parameterless constructor is what lets COM create this object.
		/// </summary>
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
