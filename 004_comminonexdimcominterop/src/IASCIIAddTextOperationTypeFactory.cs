/*
 * Declares the COM interface through which clients get the four ASCIIAddTextOperationType values:
 * line, token, comment and comment line, one getter each.
 */
using System.Runtime.InteropServices;

namespace com.minonex.dim.cominterop
{
	[System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
	public interface IASCIIAddTextOperationTypeFactory
	{
		ASCIIAddTextOperationType getAddLineType();
		
		ASCIIAddTextOperationType getAddTokenType();
		
		ASCIIAddTextOperationType getAddCommentType();
		
		ASCIIAddTextOperationType getAddCommentLineType();
	}
}
