using System;
using System.Runtime.InteropServices;

namespace com.minonex.dim
{
	[ClassInterface(ClassInterfaceType.AutoDispatch)]
	public class PlatformComparisonOperatorType : com.minonex.dim.util.XmlLinkedStringConstant
	{
		public static com.minonex.dim.PlatformComparisonOperatorType EQUAL;

		public static com.minonex.dim.PlatformComparisonOperatorType NOT_EQUAL;

		public static com.minonex.dim.PlatformComparisonOperatorType GREATER_THAN_OR_EQUAL_TO;

		public static com.minonex.dim.PlatformComparisonOperatorType LESS_THAN_OR_EQUAL_TO;

		public static com.minonex.dim.PlatformComparisonOperatorType LESS_THAN;

		public static com.minonex.dim.PlatformComparisonOperatorType GREATER_THAN;

		private PlatformComparisonOperatorType(System.String type) :
			base(((System.String) type))
		{
		}
	}
}
