/*
 * A file set wrapping one assembly file, with assembly details in a separate
 * IDimDotNetAssemblyInfo. A flag marks whether the assembly contains an installer class, and the
 * installer-class arguments are reached through getInstallerClassInfo.
 */
namespace com.minonex.dim
{
	using System.Runtime.InteropServices;

	[com.ms.vjsharp.cor.JavaInterfaces("1;com/minonex/dim/IDimFileSetBase;")]
	[com.ms.vjsharp.cor.JavaInterface]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IDimDotNetAssembly : IDimFileSetBase
	{
		void  setAssemblyFile(IDimFile file);
		
		IDimFile getAssemblyFile();
		
		IDimDotNetAssemblyInfo getAssemblyInfo();
		
		bool isContainsInstallerClass();
		
		void  setContainsInstallerClass(bool containsInstallerClass);
		
		IDimDotNetAssemblyInstallerClassInfo getInstallerClassInfo();
	}
}
