/*
 * Holds six comparison operators, each kept as a static instance with its camel-case string, such
 * as "greaterThanOrEqualTo", passed to the base class.
 */
using System;
using System.Runtime.InteropServices;

namespace com.minonex.dim
{
	[ClassInterface(ClassInterfaceType.AutoDispatch)]
	public class PlatformComparisonOperatorType : com.minonex.dim.util.XmlLinkedStringConstant
	{
		/// <summary>
		/// EQUAL and NOT_EQUAL are distinct from the same-named fields of
		/// StringComparisonOperatorType even though the strings match, so a string-comparison
		/// operator cannot stand in here.
		/// </summary>
		public static com.minonex.dim.PlatformComparisonOperatorType EQUAL = new com.minonex.dim.PlatformComparisonOperatorType("equal");

		public static com.minonex.dim.PlatformComparisonOperatorType NOT_EQUAL = new com.minonex.dim.PlatformComparisonOperatorType("notEqual");

		public static com.minonex.dim.PlatformComparisonOperatorType GREATER_THAN_OR_EQUAL_TO = new com.minonex.dim.PlatformComparisonOperatorType("greaterThanOrEqualTo");

		public static com.minonex.dim.PlatformComparisonOperatorType LESS_THAN_OR_EQUAL_TO = new com.minonex.dim.PlatformComparisonOperatorType("lessThanOrEqualTo");

		public static com.minonex.dim.PlatformComparisonOperatorType LESS_THAN = new com.minonex.dim.PlatformComparisonOperatorType("lessThan");

		public static com.minonex.dim.PlatformComparisonOperatorType GREATER_THAN = new com.minonex.dim.PlatformComparisonOperatorType("greaterThan");

		private PlatformComparisonOperatorType(System.String type) :
			base(type)
		{
		}
	}
}
