/*
 * Declares the COM interface that returns the six PlatformComparisonOperatorType values: equal,
 * not equal, greater than or equal, less than or equal, less than, and greater than. Unlike the
 * string operators, it includes ordering comparisons.
 */
using System.Runtime.InteropServices;

namespace com.minonex.dim.cominterop
{
	[System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
	public interface IPlatformComparisonOperatorTypeFactory
	{
		PlatformComparisonOperatorType getEqualType();
		
		PlatformComparisonOperatorType getNotEqualType();
		
		PlatformComparisonOperatorType getGreaterThanOrEqualToType();
		
		PlatformComparisonOperatorType getLessThanOrEqualToType();
		
		PlatformComparisonOperatorType getLessThanType();
		
		PlatformComparisonOperatorType getGreaterThanType();
	}
}
