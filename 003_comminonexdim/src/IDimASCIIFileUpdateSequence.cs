/*
 * Holds the ordered actions of one update sequence. Factory methods append search, add, delete and
 * replace actions, and moveBefore and moveLast reorder them, so position in getActions matters.
 * Only deleteAction declares DimException.
 */
namespace com.minonex.dim
{
	using System.Runtime.InteropServices;

	[com.ms.vjsharp.cor.JavaInterfaces("1;com/minonex/dim/IDimObject;")]
	[com.ms.vjsharp.cor.JavaInterface]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IDimASCIIFileUpdateSequence : IDimObject
	{
		IDimASCIISearchTextAction createSearchTextAction();
		
		IDimASCIIAddTextAction createAddTextAction();
		
		IDimASCIIDeleteTextAction createDeleteTextAction(string textItem);
		
		IDimASCIIReplaceTextAction createReplaceTextAction(string oldTextItem);
		
		/// <summary>
		/// Places actionToMove ahead of beforeAction. There is no moveAfter, so moveLast is the way
		/// to send an action to the end.
		/// </summary>
		void  moveBefore(IDimASCIIFileUpdateAction actionToMove, IDimASCIIFileUpdateAction beforeAction);
		
		void  moveLast(IDimASCIIFileUpdateAction actionToMove);
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DimException;")]
		void  deleteAction(IDimASCIIFileUpdateAction action);

		IDimASCIIFileUpdateAction[] getActions();
	}
}
