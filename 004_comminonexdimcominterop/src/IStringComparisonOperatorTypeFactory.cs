/*
 * Declares a COM interface returning the two StringComparisonOperatorType values, equal and not
 * equal; it offers no ordering operators.
 */
using System.Runtime.InteropServices;

namespace com.minonex.dim.cominterop
{
	[System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
	public interface IStringComparisonOperatorTypeFactory
	{
		StringComparisonOperatorType getEqualType();
		
		StringComparisonOperatorType getNotEqualType();
	}
}
