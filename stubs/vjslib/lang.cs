// Stand-in for the J# runtime (vjslib): com.ms.vjsharp.lang, the helpers through which J# gives
// System.Object and System.String their java.lang.Object and java.lang.String methods.
using System;

namespace com.ms.vjsharp.lang
{
	public static class ObjectImpl
	{
		private static readonly System.Reflection.MethodInfo memberwiseClone = typeof(object).GetMethod("MemberwiseClone", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);

		// Object.clone(): a shallow copy; only Cloneable objects (ICloneable in J#) may be cloned
		public static object clone(object obj)
		{
			if (!(obj is ICloneable))
				throw new java.lang.CloneNotSupportedException(getClass(obj).getName());
			return memberwiseClone.Invoke(obj, null);
		}

		// Object.toString(): class name, '@', hash code in hex
		public static string jloToString(object obj)
		{
			return getClass(obj).getName() + "@" + obj.GetHashCode().ToString("x");
		}

		// Object.getClass(); throws on null like a Java method call on a null reference
		public static java.lang.Class getClass(object obj)
		{
			if (obj == null)
				throw new NullReferenceException();
			// a wrapped .NET exception reports the class of the exception it wraps
			if (obj is java.lang.Throwable.Foreign)
				return new java.lang.Class(((Exception)obj).InnerException.GetType());
			return new java.lang.Class(obj.GetType());
		}
	}

	public static class StringImpl
	{
		public static bool equals(string s, object obj)
		{
			if (s == null)
				throw new NullReferenceException();
			return obj is string && string.Equals(s, (string)obj, StringComparison.Ordinal);
		}

		public static int length(string s)
		{
			return s.Length;
		}

		// String.trim(): strips every char up to U+0020 at both ends
		public static string trim(string s)
		{
			int start = 0, end = s.Length;
			while (start < end && s[start] <= ' ')
				start++;
			while (end > start && s[end - 1] <= ' ')
				end--;
			return (start == 0 && end == s.Length) ? s : s.Substring(start, end - start);
		}

		public static bool startsWith(string s, string prefix)
		{
			return s.StartsWith(prefix, StringComparison.Ordinal);
		}

		public static string toLowerCase(string s)
		{
			return s.ToLower(System.Globalization.CultureInfo.CurrentCulture);
		}

		public static string substring(string s, int beginIndex)
		{
			return s.Substring(beginIndex);
		}

		public static int indexOf(string s, string str)
		{
			return s.IndexOf(str, StringComparison.Ordinal);
		}

		public static char charAt(string s, int index)
		{
			return s[index];
		}
	}
}
