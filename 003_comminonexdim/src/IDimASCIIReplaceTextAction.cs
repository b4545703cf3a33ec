/*
 * Describes a replace step: one old text item to look for and an ordered list of new items. The
 * new items are edited like the add action's list, and the old item is also the argument of
 * createReplaceTextAction.
 */
namespace com.minonex.dim
{
	using System.Runtime.InteropServices;

	[com.ms.vjsharp.cor.JavaInterfaces("1;com/minonex/dim/IDimASCIIFileUpdateAction;")]
	[com.ms.vjsharp.cor.JavaInterface]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IDimASCIIReplaceTextAction : IDimASCIIFileUpdateAction
	{
		string getOldTextItem();
		
		void  setOldTextItem(string oldTextItem);
		
		ASCIIReplaceTextOperationType getOperationType();
		
		void  setOperationType(ASCIIReplaceTextOperationType type);
		
		void  addNewTextItem(string textItem);
		
		void  insertNewTextItemAt(string textItem, int index);
		
		void  removeNewTextItem(string textItem);
		
		void  removeNewTextItemAt(int index);
		
		void  removeAllNewTextItems();
		
		string[] getNewTextItems();
	}
}
