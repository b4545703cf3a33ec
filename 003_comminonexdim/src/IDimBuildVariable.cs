/*
 * A named variable with a test value and a description. setName declares DuplicateKeyException, so
 * a rename can clash with another variable that the manifest looks up by name through
 * getBuildVariable.
 */
namespace com.minonex.dim
{
	using System.Runtime.InteropServices;
	
	[com.ms.vjsharp.cor.JavaInterfaces("1;com/minonex/dim/IDimObject;")]
	[com.ms.vjsharp.cor.JavaInterface]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IDimBuildVariable : IDimObject
	{
		string getName();
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
		void  setName(string name);
		
		string getTestValue();
		
		void  setTestValue(string testValue);
		
		string getDescription();
		
		void  setDescription(string description);
	}
}
