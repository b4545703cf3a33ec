using System;
using System.Runtime.InteropServices;

namespace com.minonex.dim
{
	/// <summary>
	///  This exception is thrown when an attempt is made to add an element to a collection or its metadata repository if that element has a key identical to the key of an existing element.
	/// </summary>
	[ComVisible(false)]
	public class DuplicateKeyException : com.minonex.dim.DimException, com.minonex.dim.IDuplicateKeyException
	{
		public DuplicateKeyException(System.String msg) :
			base(msg)
		{
		}

		public DuplicateKeyException(java.lang.Exception err) :
			base(err.getMessage())
		{
		}
	}
}
