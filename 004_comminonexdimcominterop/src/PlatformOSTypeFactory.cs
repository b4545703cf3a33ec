/*
 * Returns the seven PlatformOSType constants, from WINDOWS to OS400, through instance methods that
 * COM clients call on a factory object. No fields are kept, so results do not depend on earlier
 * calls, and one instance can serve every caller.
 */
using System;
using com.ms.vjsharp.lang;
namespace com.minonex.dim.cominterop
{
	/// <summary>
	/// No class interface is generated, so COM binds only through IPlatformOSTypeFactory.
	/// </summary>
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	[com.ms.vjsharp.cor.JavaInterfaces("1;com/minonex/dim/cominterop/IPlatformOSTypeFactory;")]
	public class PlatformOSTypeFactory : IPlatformOSTypeFactory
	{
		[com.ms.vjsharp.cor.JavaFlags(17)]
		public com.minonex.dim.PlatformOSType getWindowsType()
		{
			return com.minonex.dim.PlatformOSType.WINDOWS;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(17)]
		public com.minonex.dim.PlatformOSType getLinuxType()
		{
			return com.minonex.dim.PlatformOSType.LINUX;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(17)]
		public com.minonex.dim.PlatformOSType getHPUXType()
		{
			return com.minonex.dim.PlatformOSType.HPUX;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(17)]
		public com.minonex.dim.PlatformOSType getSolarisType()
		{
			return com.minonex.dim.PlatformOSType.SOLARIS;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(17)]
		public com.minonex.dim.PlatformOSType getAixType()
		{
			return com.minonex.dim.PlatformOSType.AIX;
		}
		
		/// <summary>
		/// Method names and constants differ in case: getMacOSType returns MACOS, and getAixType
		/// returns AIX. Match them by this code, not by spelling.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(17)]
		public com.minonex.dim.PlatformOSType getMacOSType()
		{
			return com.minonex.dim.PlatformOSType.MACOS;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(17)]
		public com.minonex.dim.PlatformOSType getOS400Type()
		{
			return com.minonex.dim.PlatformOSType.OS400;
		}
		/// <summary>
		/// The public parameterless constructor lets COM create the object. It sets no state.
		/// </summary>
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
