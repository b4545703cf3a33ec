/*
 * An error object exposing a plain message, a localized message and a stack-trace printer; the
 * manifest's getLastError returns it.
 */
namespace com.minonex.dim
{
	using System.Runtime.InteropServices;

	[com.ms.vjsharp.cor.JavaInterface]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IDimException
	{
		string getMessage();
		
		string getLocalizedMessage();
		
		void  printStackTrace();
	}
}
