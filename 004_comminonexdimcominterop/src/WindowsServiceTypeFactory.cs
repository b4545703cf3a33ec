/*
 * Implements IWindowsServiceTypeFactory by returning fixed WindowsServiceType values. Because of
 * ClassInterfaceType.None, COM clients reach the class only through that interface.
 */
using System.Runtime.InteropServices;

namespace com.minonex.dim.cominterop
{
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public class WindowsServiceTypeFactory : IWindowsServiceTypeFactory
	{
		
		public WindowsServiceType getOwnProcessType()
		{
			return WindowsServiceType.OWN_PROCESS;
		}
		
		public WindowsServiceType getSharedProcessType()
		{
			// The shared-process getter returns the value named SHARE_PROCESS.
			return WindowsServiceType.SHARE_PROCESS;
		}
	}
}
