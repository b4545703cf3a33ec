// Stand-in for the J# runtime (vjslib): java.text.MessageFormat.format with Java's pattern rules:
// {n} is replaced by argument n, text between single quotes is literal and '' gives one quote.
namespace java.text
{
	public class MessageFormat
	{
		public static string format(string pattern, object[] arguments)
		{
			global::System.Text.StringBuilder result = new global::System.Text.StringBuilder();
			bool quoted = false;
			for (int i = 0; i < pattern.Length; i++)
			{
				char c = pattern[i];
				if (c == '\'')
				{
					if (i + 1 < pattern.Length && pattern[i + 1] == '\'')
					{
						result.Append('\'');
						i++;
					}
					else
						quoted = !quoted;
				}
				else if (c == '{' && !quoted)
				{
					int end = pattern.IndexOf('}', i);
					if (end < 0)
						throw new java.lang.IllegalArgumentException("Unmatched braces in the pattern.");
					string element = pattern.Substring(i + 1, end - i - 1);
					int comma = element.IndexOf(',');
					// Any format type after the comma is ignored and arguments use ToString,
					// unlike Java, which formats numbers and dates by locale.
					string index = (comma < 0 ? element : element.Substring(0, comma)).Trim();
					int n;
					if (!int.TryParse(index, global::System.Globalization.NumberStyles.None, null, out n))
						throw new java.lang.IllegalArgumentException("can't parse argument number: " + index);
					if (arguments == null || n >= arguments.Length)
						result.Append('{').Append(index).Append('}');
					else
						result.Append(arguments[n] == null ? "null" : arguments[n].ToString());
					i = end;
				}
				else
					result.Append(c);
			}
			return result.ToString();
		}
	}
}
