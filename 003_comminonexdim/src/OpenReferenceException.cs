using System;
using System.Runtime.InteropServices;

namespace com.minonex.dim
{
	/// <summary>
	///  This exception is thrown when attempting to open a reference (to a file or URL) that is invalid because the file or URL does not exist or permission to access it is denied (file systems) or no server is available or permission to access it is denied (network urls).
	/// </summary>
	[ComVisible(false)]
	public class OpenReferenceException : com.minonex.dim.DimException, com.minonex.dim.IOpenReferenceException
	{
		public OpenReferenceException(System.String msg) :
			base(msg)
		{
		}

		public OpenReferenceException(java.lang.Exception err) :
			base(err.getMessage())
		{
		}
	}
}
