/*
 * Describes one add-text step of an ASCII file update. It holds an operation type, a position type
 * and an ordered list of text items, which can be appended, inserted at an index, or removed by
 * value or index.
 */
namespace com.minonex.dim
{
	using System.Runtime.InteropServices;

	[com.ms.vjsharp.cor.JavaInterfaces("1;com/minonex/dim/IDimASCIIFileUpdateAction;")]
	[com.ms.vjsharp.cor.JavaInterface]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IDimASCIIAddTextAction : IDimASCIIFileUpdateAction
	{
		ASCIIAddTextOperationType getOperationType();
		
		void  setOperationType(ASCIIAddTextOperationType type);
		
		ASCIIUpdatePositionType getPositionType();
		
		void  setPositionType(ASCIIUpdatePositionType type);
		
		void  addTextItem(string textItem);
		
		/// <summary>
		/// Index-based insert makes list order part of the action's meaning.
		/// </summary>
		void  insertTextItemAt(string textItem, int index);
		
		void  removeTextItem(string textItem);
		
		void  removeTextItemAt(int index);
		
		void  removeAllTextItems();
		
		string[] getTextItems();
	}
}
