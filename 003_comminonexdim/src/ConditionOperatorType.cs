/*
 * Holds two logical operators, or and and, each kept as one static instance with its string passed
 * to the base class.
 */
using System;
using System.Runtime.InteropServices;

namespace com.minonex.dim
{
	[ClassInterface(ClassInterfaceType.AutoDispatch)]
	public class ConditionOperatorType : com.minonex.dim.util.XmlLinkedStringConstant
	{
		public static com.minonex.dim.ConditionOperatorType OR = new com.minonex.dim.ConditionOperatorType("or");

		public static com.minonex.dim.ConditionOperatorType AND = new com.minonex.dim.ConditionOperatorType("and");

		private ConditionOperatorType(System.String type) :
			base(type)
		{
		}
	}
}
