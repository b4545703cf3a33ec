/*
 * Holds three error-control choices, each a static instance created once with its camel-case
 * string, such as "logErrorDisplayMessageContinue", handed to the base class. The private
 * constructor keeps the set fixed.
 */
using System;
using System.Runtime.InteropServices;

namespace com.minonex.dim
{
	[ClassInterface(ClassInterfaceType.AutoDispatch)]
	public class WindowsServiceErrorControlType : com.minonex.dim.util.XmlLinkedStringConstant
	{
		public static com.minonex.dim.WindowsServiceErrorControlType LOG_ERROR_AND_RESTART = new com.minonex.dim.WindowsServiceErrorControlType("logErrorAndRestart");

		public static com.minonex.dim.WindowsServiceErrorControlType LOG_ERROR_DISPLAY_MESSAGE_CONTINUE = new com.minonex.dim.WindowsServiceErrorControlType("logErrorDisplayMessageContinue");

		public static com.minonex.dim.WindowsServiceErrorControlType LOG_ERROR_AND_CONTINUE = new com.minonex.dim.WindowsServiceErrorControlType("logErrorAndContinue");

		private WindowsServiceErrorControlType(System.String type) :
			base(type)
		{
		}
	}
}
