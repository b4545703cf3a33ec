using System;
using System.Runtime.InteropServices;

namespace com.minonex.dim
{
	/// <summary>
	///  Unless otherwise noted, all Exceptions thrown by IDML APIs will be an instance of this exception.
	/// </summary>
	[ComVisible(false)]
	public class DimException : java.lang.Exception, com.minonex.dim.IDimException
	{
		public DimException(System.String msg) :
			base(msg)
		{
		}

		public DimException(java.lang.Throwable err) :
			base(err.getMessage())
		{
		}
	}
}
