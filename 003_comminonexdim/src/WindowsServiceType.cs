/*
 * Holds two service process values, own process and share process, each a single static instance.
 * The private constructor allows no others.
 */
using System;
using System.Runtime.InteropServices;

namespace com.minonex.dim
{
	[ClassInterface(ClassInterfaceType.AutoDispatch)]
	public class WindowsServiceType : com.minonex.dim.util.XmlLinkedStringConstant
	{
		public static com.minonex.dim.WindowsServiceType OWN_PROCESS = new com.minonex.dim.WindowsServiceType("ownProcess");

		public static com.minonex.dim.WindowsServiceType SHARE_PROCESS = new com.minonex.dim.WindowsServiceType("shareProcess");

		private WindowsServiceType(System.String type) :
			base(type)
		{
		}
	}
}
