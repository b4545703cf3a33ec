/*
 * Gives access to the installer-class arguments of an assembly through one getter.
 */
namespace com.minonex.dim
{
	using System.Runtime.InteropServices;
	
	[com.ms.vjsharp.cor.JavaInterface]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IDimDotNetAssemblyInstallerClassInfo
	{
		IDimInstallerClassArguments getInstallerClassArguments();
	}
}
