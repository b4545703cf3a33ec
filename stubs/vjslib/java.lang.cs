// Stand-in for the J# runtime (vjslib): the java.lang classes the J# code uses. java.lang.Object
// and java.lang.String are System.Object and System.String in J#, so they are not declared here.
// Throwable derives from System.Exception, so the J# exceptions are thrown and caught as .NET ones.
namespace java.lang
{
	public class Throwable : global::System.Exception
	{
		private readonly string detailMessage;

		public Throwable()
		{
		}

		public Throwable(string message) : base(message)
		{
			detailMessage = message;
		}

		protected Throwable(string message, global::System.Exception cause) : base(message, cause)
		{
			detailMessage = message;
		}

		public virtual string getMessage()
		{
			return detailMessage;
		}

		public virtual string getLocalizedMessage()
		{
			return getMessage();
		}

		public virtual void printStackTrace()
		{
			global::System.Console.Error.WriteLine(ToString());
		}

		public override string Message
		{
			get { return getLocalizedMessage() ?? com.ms.vjsharp.lang.ObjectImpl.getClass(this).getName(); }
		}

		// J# code catches any .NET exception as a Throwable: one that is not a Throwable is
		// handed on wrapped, and reports its own class and message.
		public static Throwable wrap(global::System.Exception e)
		{
			return (e as Throwable) ?? new Foreign(e);
		}

		public sealed class Foreign : Throwable
		{
			internal Foreign(global::System.Exception e) : base(e.Message, e)
			{
			}
		}
	}

	public class Exception : Throwable
	{
		public Exception() { }
		public Exception(string message) : base(message) { }
	}

	public class RuntimeException : Exception
	{
		public RuntimeException() { }
		public RuntimeException(string message) : base(message) { }
	}

	public class Error : Throwable
	{
		public Error() { }
		public Error(string message) : base(message) { }
	}

	public class InternalError : Error
	{
		public InternalError() { }
		public InternalError(string message) : base(message) { }
	}

	public class IllegalArgumentException : RuntimeException
	{
		public IllegalArgumentException() { }
		public IllegalArgumentException(string message) : base(message) { }
	}

	public class NumberFormatException : IllegalArgumentException
	{
		public NumberFormatException(string message) : base(message) { }
	}

	public class NegativeArraySizeException : RuntimeException
	{
		public NegativeArraySizeException() { }
	}

	public class CloneNotSupportedException : Exception
	{
		public CloneNotSupportedException() { }
		public CloneNotSupportedException(string message) : base(message) { }
	}

	public sealed class StringBuffer
	{
		private readonly global::System.Text.StringBuilder sb = new global::System.Text.StringBuilder();

		public StringBuffer append(string str)
		{
			sb.Append(str ?? "null");
			return this;
		}

		public StringBuffer append(bool b)
		{
			sb.Append(b ? "true" : "false");
			return this;
		}

		public override string ToString()
		{
			return sb.ToString();
		}
	}

	public static class Integer
	{
		// Integer.parseInt: an optional sign and decimal digits only, within the int range
		public static int parseInt(string s)
		{
			if (s == null)
				throw new NumberFormatException("null");
			int i = (s.Length > 0 && (s[0] == '-' || s[0] == '+')) ? 1 : 0;
			long value = 0;
			if (i == s.Length)
				throw new NumberFormatException("For input string: \"" + s + "\"");
			for (; i < s.Length; i++)
			{
				if (s[i] < '0' || s[i] > '9' || (value = value * 10 + (s[i] - '0')) > 2147483648L)
					throw new NumberFormatException("For input string: \"" + s + "\"");
			}
			if (s[0] == '-')
				value = -value;
			if (value > int.MaxValue)
				throw new NumberFormatException("For input string: \"" + s + "\"");
			return (int)value;
		}
	}

	public static class System
	{
		public static void arraycopy(object src, int srcPos, object dest, int destPos, int length)
		{
			global::System.Array.Copy((global::System.Array)src, srcPos, (global::System.Array)dest, destPos, length);
		}
	}

	public sealed class Class
	{
		private readonly global::System.Type type;

		internal Class(global::System.Type type)
		{
			this.type = type;
		}

		public string getName()
		{
			return type.FullName.Replace('+', '$');
		}
	}
}
