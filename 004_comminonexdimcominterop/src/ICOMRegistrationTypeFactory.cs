/*
 * Declares the COM interface returning the four COMRegistrationType values: none, extract at
 * build, self-register and registry-free, with one getter per value.
 */
using System.Runtime.InteropServices;

namespace com.minonex.dim.cominterop
{
	[System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
	public interface ICOMRegistrationTypeFactory
	{
		COMRegistrationType getNoneType();
		
		COMRegistrationType getExtractAtBuildType();
		
		COMRegistrationType getSelfRegisterType();
		
		COMRegistrationType getRegistryFreeType();
	}
}
