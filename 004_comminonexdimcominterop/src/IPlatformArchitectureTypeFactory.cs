/*
 * Declares a COM interface whose five getters return the PlatformArchitectureType values for the
 * x86, IA64, AMD64, Sparc and Parisc architectures.
 */
using System.Runtime.InteropServices;

namespace com.minonex.dim.cominterop
{
	[System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
	public interface IPlatformArchitectureTypeFactory
	{
		PlatformArchitectureType getX86Type();
		
		PlatformArchitectureType getIA64Type();
		
		PlatformArchitectureType getAMD64Type();
		
		PlatformArchitectureType getSparcType();
		
		PlatformArchitectureType getPariscType();
	}
}
