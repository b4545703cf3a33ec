// Stand-in for the maker's managed wrapper over Windows Installer: the exception its calls throw.
using System;

namespace MinoNex.Interop.Msi
{
	public class MsiException : Exception
	{
		public MsiException(Error error, string message) : this(error, message, null)
		{
		}

		public MsiException(Error error, string message, Record errorRecord) : base(message)
		{
			MsiError = error;
			MsiErrorRecord = errorRecord;
		}

		public Error MsiError { get; private set; }

		// [1] the error number, then its arguments (e.g. [3] table, [4] column); may be null.
		public Record MsiErrorRecord { get; private set; }
	}
}
