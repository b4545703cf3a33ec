/*
 * Declares the COM interface returning the three DotNetScanAtBuildType values: dependencies and
 * properties, properties only, or none.
 */
using System.Runtime.InteropServices;

namespace com.minonex.dim.cominterop
{
	[System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
	public interface IDotNetScanAtBuildTypeFactory
	{
		DotNetScanAtBuildType getDependenciesAndPropertiesType();
		
		DotNetScanAtBuildType getPropertiesType();
		
		DotNetScanAtBuildType getNoneType();
	}
}
