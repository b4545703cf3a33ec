/*
 * Holds two account scopes, local machine and domain, each one static instance created at class
 * initialization. The private constructor stops any other instance from being made.
 */
using System;
using System.Runtime.InteropServices;

namespace com.minonex.dim
{
	[ClassInterface(ClassInterfaceType.AutoDispatch)]
	public class SystemAccountScopeType : com.minonex.dim.util.XmlLinkedStringConstant
	{
		public static com.minonex.dim.SystemAccountScopeType LOCAL_MACHINE = new com.minonex.dim.SystemAccountScopeType("localMachine");

		public static com.minonex.dim.SystemAccountScopeType DOMAIN = new com.minonex.dim.SystemAccountScopeType("domain");

		private SystemAccountScopeType(System.String type) :
			base(type)
		{
		}
	}
}
