/*
 * Offers only equal and not equal for strings, as two static instances whose type is separate from
 * PlatformComparisonOperatorType's fields of the same names.
 */
using System;
using System.Runtime.InteropServices;

namespace com.minonex.dim
{
	[ClassInterface(ClassInterfaceType.AutoDispatch)]
	public class StringComparisonOperatorType : com.minonex.dim.util.XmlLinkedStringConstant
	{
		public static com.minonex.dim.StringComparisonOperatorType EQUAL = new com.minonex.dim.StringComparisonOperatorType("equal");

		public static com.minonex.dim.StringComparisonOperatorType NOT_EQUAL = new com.minonex.dim.StringComparisonOperatorType("notEqual");

		private StringComparisonOperatorType(System.String type) :
			base(type)
		{
		}
	}
}
