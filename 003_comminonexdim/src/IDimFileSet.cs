/*
 * A file set that adds Unix symbolic links keyed by name. One create overload adds a forceLink
 * flag; both declare DuplicateKeyException, and deletion declares DimException.
 */
namespace com.minonex.dim
{
	using System.Runtime.InteropServices;

	[com.ms.vjsharp.cor.JavaInterfaces("1;com/minonex/dim/IDimFileSetBase;")]
	[com.ms.vjsharp.cor.JavaInterface]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IDimFileSet : IDimFileSetBase
	{
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
		IDimUnixSymbolicLink createUnixSymbolicLink(string name, string target);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
		IDimUnixSymbolicLink createUnixSymbolicLink(string name, string target, bool forceLink);
		
		IDimUnixSymbolicLink getUnixSymbolicLink(string name);
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DimException;")]
		void  deleteUnixSymbolicLink(IDimUnixSymbolicLink link);
		
		IDimUnixSymbolicLink[] getUnixSymbolicLinks();
	}
}
