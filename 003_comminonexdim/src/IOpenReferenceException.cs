namespace com.minonex.dim
{
	using System.Runtime.InteropServices;

	/// <summary>
	/// Marks the exception thrown when an object that others reference is deleted.
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterface]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IOpenReferenceException : IDimException
	{
	}
}
