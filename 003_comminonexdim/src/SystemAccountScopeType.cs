using System;
using System.Runtime.InteropServices;

namespace com.minonex.dim
{
	[ClassInterface(ClassInterfaceType.AutoDispatch)]
	public class SystemAccountScopeType : com.minonex.dim.util.XmlLinkedStringConstant
	{
		public static com.minonex.dim.SystemAccountScopeType LOCAL_MACHINE;

		public static com.minonex.dim.SystemAccountScopeType DOMAIN;

		private SystemAccountScopeType(System.String type) :
			base(((System.String) type))
		{
		}
	}
}
