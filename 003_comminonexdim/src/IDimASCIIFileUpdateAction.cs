namespace com.minonex.dim
{
	using System.Runtime.InteropServices;

	/// <summary>
	/// Marks an action of an ASCII file update sequence (search, add, delete or replace text).
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterface]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IDimASCIIFileUpdateAction : IDimObject
	{
	}
}
