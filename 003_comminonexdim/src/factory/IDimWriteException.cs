namespace com.minonex.dim.factory
{
	using System.Runtime.InteropServices;

	/// <summary>
	/// Marks the exception thrown when a DIM cannot be written.
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterface]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IDimWriteException : com.minonex.dim.IDimException
	{
	}
}
