// Stand-in for the J# runtime (vjslib): the java.util classes the J# code uses (Enumeration,
// Hashtable, Vector, ResourceBundle, Locale and their exceptions), with Java's behaviour.
using System.Collections.Generic;

namespace java.util
{
	public interface Enumeration
	{
		bool hasMoreElements();
		object nextElement();
	}

	public class NoSuchElementException : java.lang.RuntimeException
	{
		public NoSuchElementException() { }
		public NoSuchElementException(string message) : base(message) { }
	}

	public class MissingResourceException : java.lang.RuntimeException
	{
		/// <summary>
		/// The class name and key are dropped, unlike Java, which keeps them for getClassName and
		/// getKey.
		/// </summary>
		public MissingResourceException(string message, string className, string key) : base(message)
		{
		}
	}

	// enumerates a snapshot of a list
	internal sealed class ListEnumeration : Enumeration
	{
		private readonly object[] items;
		private int index;

		internal ListEnumeration(IList<object> list)
		{
			items = new object[list.Count];
			list.CopyTo(items, 0);
		}

		public bool hasMoreElements()
		{
			return index < items.Length;
		}

		public object nextElement()
		{
			if (index >= items.Length)
				throw new NoSuchElementException();
			return items[index++];
		}
	}

	// Java's Hashtable: no null key or value; keys compare with Equals (identity for the DIM
	// objects, value for strings). Enumerations follow the insertion order.
	public class Hashtable
	{
		private readonly Dictionary<object, object> map = new Dictionary<object, object>();
		private readonly List<object> order = new List<object>();

		public object put(object key, object value)
		{
			if (key == null || value == null)
				throw new global::System.NullReferenceException();
			object old;
			if (map.TryGetValue(key, out old))
			{
				map[key] = value;
				return old;
			}
			map.Add(key, value);
			order.Add(key);
			return null;
		}

		/// <summary>
		/// A null key throws ArgumentNullException from the dictionary, unlike Java, which throws
		/// NullPointerException.
		/// </summary>
		public object get(object key)
		{
			object value;
			return map.TryGetValue(key, out value) ? value : null;
		}

		public bool containsKey(object key)
		{
			return map.ContainsKey(key);
		}

		public object remove(object key)
		{
			object old;
			if (!map.TryGetValue(key, out old))
				return null;
			map.Remove(key);
			order.Remove(key);
			return old;
		}

		public int size()
		{
			return map.Count;
		}

		public bool isEmpty()
		{
			return map.Count == 0;
		}

		public void clear()
		{
			map.Clear();
			order.Clear();
		}

		public Enumeration keys()
		{
			return new ListEnumeration(order);
		}

		public Enumeration elements()
		{
			return new ListEnumeration(order.ConvertAll(k => map[k]));
		}
	}

	public class Vector
	{
		private readonly List<object> items = new List<object>();

		public int size() { return items.Count; }

		public bool isEmpty() { return items.Count == 0; }

		public void addElement(object obj) { items.Add(obj); }

		public void insertElementAt(object obj, int index) { items.Insert(index, obj); }

		public bool removeElement(object obj) { return items.Remove(obj); }

		public void removeElementAt(int index) { items.RemoveAt(index); }

		public void removeAllElements() { items.Clear(); }

		public bool contains(object obj) { return items.Contains(obj); }

		public int indexOf(object obj) { return items.IndexOf(obj); }

		/// <summary>
		/// An index out of range throws ArgumentOutOfRangeException, unlike Java, which throws
		/// ArrayIndexOutOfBoundsException.
		/// </summary>
		public object elementAt(int index) { return items[index]; }

		public object lastElement()
		{
			if (items.Count == 0)
				throw new NoSuchElementException();
			return items[items.Count - 1];
		}

		// copies into an array of any reference type (e.g. IDimFile[] or string[])
		public void copyInto(object[] anArray)
		{
			items.CopyTo(anArray, 0);
		}

		/// <summary>
		/// Enumerates a copy taken now, unlike Java's Vector, whose enumeration reads the live
		/// vector and sees later changes.
		/// </summary>
		public Enumeration elements() { return new ListEnumeration(items); }
	}

	public sealed class Locale
	{
		private readonly string language;
		private readonly string country;

		public Locale(string language, string country)
		{
			this.language = language.ToLowerInvariant();
			this.country = country.ToUpperInvariant();
		}

		public static Locale getDefault()
		{
			string[] parts = global::System.Globalization.CultureInfo.CurrentUICulture.Name.Split('-');
			return new Locale(parts[0], parts.Length > 1 ? parts[1] : "");
		}

		public override string ToString()
		{
			return country.Length > 0 ? language + "_" + country : language;
		}
	}

	// A bundle is a .properties file embedded in any loaded assembly as the manifest resource
	// "<bundle name>[_<language>[_<COUNTRY>]].properties", e.g. "com.minonex.dim.i18n.DimResources.properties".
	// As in Java, the bundle for a locale falls back to the less specific ones.
	public class ResourceBundle
	{
		private static readonly Dictionary<string, ResourceBundle> cache = new Dictionary<string, ResourceBundle>();

		private readonly Dictionary<string, string> entries;
		private readonly ResourceBundle parent;

		private ResourceBundle(Dictionary<string, string> entries, ResourceBundle parent)
		{
			this.entries = entries;
			this.parent = parent;
		}

		public static ResourceBundle getBundle(string baseName)
		{
			return getBundle(baseName, Locale.getDefault());
		}

		public static ResourceBundle getBundle(string baseName, Locale locale)
		{
			ResourceBundle bundle = null;
			lock (cache)
			{
				string name = baseName;
				bundle = load(name, null);
				// Only the given locale's bundles and the base bundle are tried, unlike Java,
				// which also falls back to the default locale's bundles before the base one.
				foreach (string part in locale.ToString().Split('_'))
				{
					if (part.Length == 0)
						break;
					name += "_" + part;
					bundle = load(name, bundle) ?? bundle;
				}
			}
			if (bundle == null)
				throw new MissingResourceException("Can't find bundle for base name " + baseName + ", locale " + locale, baseName + "_" + locale, "");
			return bundle;
		}

		private static ResourceBundle load(string name, ResourceBundle parent)
		{
			ResourceBundle bundle;
			if (cache.TryGetValue(name, out bundle))
				return bundle;
			foreach (global::System.Reflection.Assembly assembly in global::System.AppDomain.CurrentDomain.GetAssemblies())
			{
				if (assembly.IsDynamic)
					continue;
				global::System.IO.Stream stream = assembly.GetManifestResourceStream(name + ".properties");
				if (stream == null)
					continue;
				using (global::System.IO.StreamReader reader = new global::System.IO.StreamReader(stream, global::System.Text.Encoding.GetEncoding("ISO-8859-1")))
					bundle = new ResourceBundle(Properties.parse(reader.ReadToEnd()), parent);
				break;
			}
			if (bundle != null)
				cache[name] = bundle;
			return bundle;
		}

		public string getString(string key)
		{
			string value;
			for (ResourceBundle b = this; b != null; b = b.parent)
			{
				if (b.entries.TryGetValue(key, out value))
					return value;
			}
			throw new MissingResourceException("Can't find resource for bundle, key " + key, GetType().FullName, key);
		}
	}

	// the .properties format: key=value, key:value or key value; # and ! comments;
	// a trailing backslash continues a line; \t \n \r \f \uXXXX and \x escapes
	internal static class Properties
	{
		internal static Dictionary<string, string> parse(string text)
		{
			Dictionary<string, string> result = new Dictionary<string, string>();
			string[] lines = text.Replace("\r\n", "\n").Replace('\r', '\n').Split('\n');
			for (int n = 0; n < lines.Length; n++)
			{
				string line = lines[n].TrimStart(' ', '\t', '\f');
				if (line.Length == 0 || line[0] == '#' || line[0] == '!')
					continue;
				while (endsWithContinuation(line) && n + 1 < lines.Length)
					line = line.Substring(0, line.Length - 1) + lines[++n].TrimStart(' ', '\t', '\f');
				int i = 0;
				System.Text.StringBuilder key = new System.Text.StringBuilder();
				while (i < line.Length && "=: \t\f".IndexOf(line[i]) < 0)
					i = unescape(line, i, key);
				while (i < line.Length && (line[i] == ' ' || line[i] == '\t' || line[i] == '\f'))
					i++;
				if (i < line.Length && (line[i] == '=' || line[i] == ':'))
					i++;
				while (i < line.Length && (line[i] == ' ' || line[i] == '\t' || line[i] == '\f'))
					i++;
				System.Text.StringBuilder value = new System.Text.StringBuilder();
				while (i < line.Length)
					i = unescape(line, i, value);
				result[key.ToString()] = value.ToString();
			}
			return result;
		}

		private static bool endsWithContinuation(string line)
		{
			int slashes = 0;
			for (int i = line.Length - 1; i >= 0 && line[i] == '\\'; i--)
				slashes++;
			return slashes % 2 == 1;
		}

		private static int unescape(string line, int i, System.Text.StringBuilder sb)
		{
			char c = line[i++];
			if (c != '\\' || i >= line.Length)
			{
				sb.Append(c);
				return i;
			}
			c = line[i++];
			switch (c)
			{
				case 't': sb.Append('\t'); break;
				case 'n': sb.Append('\n'); break;
				case 'r': sb.Append('\r'); break;
				case 'f': sb.Append('\f'); break;
				case 'u':
					if (i + 4 > line.Length)
						throw new java.lang.IllegalArgumentException("Malformed \\uxxxx encoding.");
					// Non-hex digits throw FormatException here, unlike Java, which throws
					// IllegalArgumentException with the malformed-encoding message.
					sb.Append((char)global::System.Convert.ToInt32(line.Substring(i, 4), 16));
					i += 4;
					break;
				default: sb.Append(c); break;
			}
			return i;
		}
	}
}
