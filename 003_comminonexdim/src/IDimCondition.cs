/*
 * Common base returned by IDimConditionSet.getCondition and getConditions. It has only an id,
 * whose setter declares DuplicateKeyException on a clash.
 */
namespace com.minonex.dim
{
	using System.Runtime.InteropServices;

	[com.ms.vjsharp.cor.JavaInterfaces("1;com/minonex/dim/IDimObject;")]
	[com.ms.vjsharp.cor.JavaInterface]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IDimCondition : IDimObject
	{
		string getId();
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
		void  setId(string id);
	}
}
