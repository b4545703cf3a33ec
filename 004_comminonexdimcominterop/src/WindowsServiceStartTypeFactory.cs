/*
 * Hands COM clients the five WindowsServiceStartType constants, AUTOMATIC, ON_DEMAND,
 * BY_OS_LOADER, SYSTEM and DISABLED, through instance getters. No fields are kept, so calls can
 * come in any order on any instance.
 */
using System;
using com.ms.vjsharp.lang;
namespace com.minonex.dim.cominterop
{
	/// <summary>
	/// No class interface is generated, so COM reaches only IWindowsServiceStartTypeFactory.
	/// </summary>
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	[com.ms.vjsharp.cor.JavaInterfaces("1;com/minonex/dim/cominterop/IWindowsServiceStartTypeFactory;")]
	public class WindowsServiceStartTypeFactory : IWindowsServiceStartTypeFactory
	{
		/// <summary>
		/// This AUTOMATIC is WindowsServiceStartType.AUTOMATIC, a different type from the
		/// FileType.AUTOMATIC returned by FileTypeFactory.getAutomaticType, even though the method
		/// names match.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(17)]
		public com.minonex.dim.WindowsServiceStartType getAutomaticType()
		{
			return com.minonex.dim.WindowsServiceStartType.AUTOMATIC;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(17)]
		public com.minonex.dim.WindowsServiceStartType getOnDemandType()
		{
			return com.minonex.dim.WindowsServiceStartType.ON_DEMAND;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(17)]
		public com.minonex.dim.WindowsServiceStartType getByOSLoaderType()
		{
			return com.minonex.dim.WindowsServiceStartType.BY_OS_LOADER;
		}
		
		/// <summary>
		/// getSystemType has the same name as EnvironmentVariableTypeFactory.getSystemType, but
		/// this one returns WindowsServiceStartType.SYSTEM.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(17)]
		public com.minonex.dim.WindowsServiceStartType getSystemType()
		{
			return com.minonex.dim.WindowsServiceStartType.SYSTEM;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(17)]
		public com.minonex.dim.WindowsServiceStartType getDisabledType()
		{
			return com.minonex.dim.WindowsServiceStartType.DISABLED;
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
