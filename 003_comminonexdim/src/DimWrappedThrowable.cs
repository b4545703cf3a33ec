using System;
using System.Runtime.InteropServices;

namespace com.minonex.dim
{
	/// <summary>
	///  This exception wraps an exception thrown from within the underlying Installation Designer infrastructure. If you receive an exception of this type please file a bug report including the wrapped exception (which can be retrieved with {@link #getInternalThrowable()}).
	/// </summary>
	[ComVisible(false)]
	public class DimWrappedThrowable : com.minonex.dim.DimException, com.minonex.dim.IDimWrappedThrowable
	{
		private java.lang.Throwable internalError;

		public DimWrappedThrowable(java.lang.Throwable internalError) :
			base(internalError.getMessage())
		{
			this.internalError = internalError;
		}

		public virtual java.lang.Throwable getInternalThrowable()
		{
			return internalError;
		}

		public override System.String getMessage()
		{
			return this.internalError.getMessage();
		}

		public override System.String getLocalizedMessage()
		{
			return this.internalError.getLocalizedMessage();
		}

		public override void  printStackTrace()
		{
			this.internalError.printStackTrace();
		}
	}
}
