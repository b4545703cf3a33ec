namespace com.minonex.dim
{
	using System.Runtime.InteropServices;

	/// <summary>
	/// Marks the exception thrown when a key is already in use.
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterface]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IDuplicateKeyException : IDimException
	{
	}
}
