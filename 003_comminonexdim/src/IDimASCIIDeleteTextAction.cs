/*
 * Describes a delete-text step holding a single text item and an operation type. The same item is
 * passed to IDimASCIIFileUpdateSequence.createDeleteTextAction when the step is created.
 */
namespace com.minonex.dim
{
	using System.Runtime.InteropServices;

	[com.ms.vjsharp.cor.JavaInterfaces("1;com/minonex/dim/IDimASCIIFileUpdateAction;")]
	[com.ms.vjsharp.cor.JavaInterface]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IDimASCIIDeleteTextAction : IDimASCIIFileUpdateAction
	{
		string getTextItem();
		
		void  setTextItem(string textItem);
		
		ASCIIDeleteTextOperationType getOperationType();
		
		void  setOperationType(ASCIIDeleteTextOperationType type);
	}
}
