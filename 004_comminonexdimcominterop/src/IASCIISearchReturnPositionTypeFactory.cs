/*
 * Declares a COM interface with five getters for ASCIISearchReturnPositionType values: the start
 * or end of a line, the start of its first token, and the start or end of its last token.
 */
using System.Runtime.InteropServices;

namespace com.minonex.dim.cominterop
{
	[System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
	public interface IASCIISearchReturnPositionTypeFactory
	{
		ASCIISearchReturnPositionType getStartOfLineType();
		
		ASCIISearchReturnPositionType getEndOfLineType();
		
		ASCIISearchReturnPositionType getStartOfFirstTokenType();
		
		ASCIISearchReturnPositionType getStartOfLastTokenType();
		
		ASCIISearchReturnPositionType getEndOfLastTokenType();
	}
}
