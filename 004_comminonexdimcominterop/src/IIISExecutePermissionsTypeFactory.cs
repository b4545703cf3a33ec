/*
 * Declares the COM interface returning the three IISExecutePermissionsType values: none, scripts
 * only, and scripts together with executables.
 */
using System.Runtime.InteropServices;

namespace com.minonex.dim.cominterop
{
	[System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
	public interface IIISExecutePermissionsTypeFactory
	{
		IISExecutePermissionsType getNoneType();
		
		IISExecutePermissionsType getScriptsOnlyType();
		
		IISExecutePermissionsType getScriptsAndExecutablesType();
	}
}
