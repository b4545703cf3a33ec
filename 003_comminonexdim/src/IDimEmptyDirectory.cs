/*
 * An empty directory entry keyed by uuid, with a name and comments. Only setUuid declares an
 * exception, DuplicateKeyException.
 */
namespace com.minonex.dim
{
	using System.Runtime.InteropServices;

	[com.ms.vjsharp.cor.JavaInterfaces("1;com/minonex/dim/IDimObject;")]
	[com.ms.vjsharp.cor.JavaInterface]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IDimEmptyDirectory : IDimObject
	{
		string getUuid();
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
		void  setUuid(string uuid);
		
		void  setName(string name);
		
		string getName();
		
		string getComments();
		
		void  setComments(string comments);
	}
}
