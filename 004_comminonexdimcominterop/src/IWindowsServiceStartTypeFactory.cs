/*
 * Declares the COM interface whose five getters return the WindowsServiceStartType values:
 * automatic, on demand, by the OS loader, system, and disabled.
 */
using System.Runtime.InteropServices;

namespace com.minonex.dim.cominterop
{
	[System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
	public interface IWindowsServiceStartTypeFactory
	{
		WindowsServiceStartType getAutomaticType();
		
		WindowsServiceStartType getOnDemandType();
		
		WindowsServiceStartType getByOSLoaderType();
		
		WindowsServiceStartType getSystemType();
		
		WindowsServiceStartType getDisabledType();
	}
}
