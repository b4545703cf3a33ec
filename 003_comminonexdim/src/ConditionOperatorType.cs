using System;
using System.Runtime.InteropServices;

namespace com.minonex.dim
{
	[ClassInterface(ClassInterfaceType.AutoDispatch)]
	public class ConditionOperatorType : com.minonex.dim.util.XmlLinkedStringConstant
	{
		public static com.minonex.dim.ConditionOperatorType OR;

		public static com.minonex.dim.ConditionOperatorType AND;

		private ConditionOperatorType(System.String type) :
			base(((System.String) type))
		{
		}
	}
}
