/*
 * Declares a COM interface whose seven getters return the PlatformOSType values for Windows,
 * Linux, HP-UX, Solaris, AIX, macOS and OS/400.
 */
using System.Runtime.InteropServices;

namespace com.minonex.dim.cominterop
{
	[System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
	public interface IPlatformOSTypeFactory
	{
		PlatformOSType getWindowsType();
		
		PlatformOSType getLinuxType();
		
		PlatformOSType getHPUXType();
		
		PlatformOSType getSolarisType();
		
		PlatformOSType getAixType();
		
		PlatformOSType getMacOSType();
		
		PlatformOSType getOS400Type();
	}
}
