/*
 * Holds three error-handling choices, next script, next line and abort, each a single static
 * instance. The private constructor prevents any other value from being created.
 */
using System;
using System.Runtime.InteropServices;

namespace com.minonex.dim
{
	/// <summary>
	/// AutoDispatch exposes the class to COM clients through late-bound dispatch.
	/// </summary>
	[ClassInterface(ClassInterfaceType.AutoDispatch)]
	public class SQLScriptErrorHandlingType : com.minonex.dim.util.XmlLinkedStringConstant
	{
		public static com.minonex.dim.SQLScriptErrorHandlingType NEXT_SCRIPT = new com.minonex.dim.SQLScriptErrorHandlingType("nextScript");

		public static com.minonex.dim.SQLScriptErrorHandlingType NEXT_LINE = new com.minonex.dim.SQLScriptErrorHandlingType("nextLine");

		public static com.minonex.dim.SQLScriptErrorHandlingType ABORT = new com.minonex.dim.SQLScriptErrorHandlingType("abort");

		private SQLScriptErrorHandlingType(System.String type) :
			base(type)
		{
		}
	}
}
