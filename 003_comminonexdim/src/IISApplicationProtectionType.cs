/*
 * Holds three protection levels, low, medium and high, each kept as one static instance created at
 * class initialization with its string passed to the base class.
 */
using System;
using System.Runtime.InteropServices;

namespace com.minonex.dim
{
	[ClassInterface(ClassInterfaceType.AutoDispatch)]
	public class IISApplicationProtectionType : com.minonex.dim.util.XmlLinkedStringConstant
	{
		public static com.minonex.dim.IISApplicationProtectionType LOW = new com.minonex.dim.IISApplicationProtectionType("low");

		public static com.minonex.dim.IISApplicationProtectionType MEDIUM = new com.minonex.dim.IISApplicationProtectionType("medium");

		public static com.minonex.dim.IISApplicationProtectionType HIGH = new com.minonex.dim.IISApplicationProtectionType("high");

		private IISApplicationProtectionType(System.String type) :
			base(type)
		{
		}
	}
}
