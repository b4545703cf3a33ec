/*
 * Declares the COM interface that returns the four IISAccessAuthenticationType values: none,
 * integrated Windows, basic, and basic combined with integrated Windows.
 */
using System.Runtime.InteropServices;

namespace com.minonex.dim.cominterop
{
	[System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
	public interface IIISAccessAuthenticationTypeFactory
	{
		IISAccessAuthenticationType getNoneType();
		
		IISAccessAuthenticationType getIntegratedWindowsType();
		
		IISAccessAuthenticationType getBasicType();
		
		IISAccessAuthenticationType getBasicAndIntegratedWindowsType();
	}
}
