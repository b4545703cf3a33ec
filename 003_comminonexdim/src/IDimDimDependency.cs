/*
 * A dependency on an item identified by dimUuid. Its optional minimum version is set through two-,
 * three- or four-part overloads taking string components and is read back as one IDimVersion.
 */
namespace com.minonex.dim
{
	using System.Runtime.InteropServices;

	[com.ms.vjsharp.cor.JavaInterfaces("1;com/minonex/dim/IDimDependency;")]
	[com.ms.vjsharp.cor.JavaInterface]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IDimDimDependency : IDimDependency
	{
		string getDimUuid();
		
		void  setDimUuid(string uuid);
		
		void  setMinimumDimVersion(string major, string minor);
		
		void  setMinimumDimVersion(string major, string minor, string build);
		
		void  setMinimumDimVersion(string major, string minor, string build, string revision);
		
		IDimVersion getMinimumDimVersion();
	}
}
