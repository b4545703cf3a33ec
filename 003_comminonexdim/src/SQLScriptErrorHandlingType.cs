using System;
using System.Runtime.InteropServices;

namespace com.minonex.dim
{
	[ClassInterface(ClassInterfaceType.AutoDispatch)]
	public class SQLScriptErrorHandlingType : com.minonex.dim.util.XmlLinkedStringConstant
	{
		public static com.minonex.dim.SQLScriptErrorHandlingType NEXT_SCRIPT;

		public static com.minonex.dim.SQLScriptErrorHandlingType NEXT_LINE;

		public static com.minonex.dim.SQLScriptErrorHandlingType ABORT;

		private SQLScriptErrorHandlingType(System.String type) :
			base(((System.String) type))
		{
		}
	}
}
