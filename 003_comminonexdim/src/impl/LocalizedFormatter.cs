namespace com.minonex.dim.impl
{
	using System.Runtime.InteropServices;
	using com.ms.vjsharp.lang;
	
	/// <summary>
	/// <p>Formats a string pattern using <code>MessageFormat</code>,
	/// allowing for direct embedding of single quotes.  
	/// <p>For example, this input pattern:
	/// <pre>
	/// John owes Mary 10 ''s. John's happy.
	/// </pre>
	/// <p>Will be converted to:
	/// <pre>
	/// John owes Mary 10 ''s. John''s happy.
	/// </pre>
	/// <p>And will then format as:
	/// <pre>
	/// John owes Mary 10 's. John's happy.
	/// </pre>
	/// </p>
	/// </p>
	/// <p>For additions/enhancements to this base format specification, see
	/// <code>LocalizedStringResolver</code>.
	/// </summary>
	[ComVisible(false)]
	public class LocalizedFormatter
	{
		// single quote used to wrap MessageFormat elements that are not formatted...
		private const char SINGLE_QUOTE = '\'';
		
		// starting brace for MessageFormat elements...
		private const char LEFT_BRACE = '{';
		
		// ending brace for MessageFormat elements...
		private const char RIGHT_BRACE = '}';

		// states of the automaton used by repeatQuotes...
		[com.ms.vjsharp.cor.JavaFlags(26)]
		private static LocalizedFormatter.State TEXT_STATE;

		[com.ms.vjsharp.cor.JavaFlags(26)]
		private static LocalizedFormatter.State SINGLE_QUOTE_STATE;

		[com.ms.vjsharp.cor.JavaFlags(26)]
		private static LocalizedFormatter.State QUOTED_BRACE_STATE;

		[com.ms.vjsharp.cor.JavaFlags(26)]
		private static LocalizedFormatter.State MESSAGE_ELEMENT_STATE;

		/// <summary>
		/// <p>Performs the formatting of the incoming text
		/// <code>pattern</code>.
		/// </summary>
		/// <param name="pattern">
		/// The input format pattern kind of like "foobar {0}"
		/// </param>
		/// <param name="args">
		/// An array of arguments for formatting the input
		/// pattern.
		/// </param>
		/// <returns>
		/// Formatted output using the input text pattern and the
		/// argument array.
		/// </returns>
		public static string format(string pattern, object[] args)
		{
			return java.text.MessageFormat.format(repeatQuotes(pattern), args);
		}

		static LocalizedFormatter()
		{
			TEXT_STATE = new LocalizedFormatter.TextState();
			SINGLE_QUOTE_STATE = new LocalizedFormatter.SingleQuoteState();
			QUOTED_BRACE_STATE = new LocalizedFormatter.QuotedBraceState();
			MESSAGE_ELEMENT_STATE = new LocalizedFormatter.MessageElementState();
		}
		
		
		// <p>Prepares text for formatting, from text rendered by a resource bundle,
		// for <code>MessageFormat</code>.  This method utilizes a finite state
		// automata to determine how to modify the text as necessary.
		//
		// </p>
		// <p>Because of the doubling of quotes in the text to be prepared, the
		// returned output needs to be double the length of the source input.
		// This is why the buffer is sized to twice the length of the
		// input. 
		private static string repeatQuotes(string pattern)
		{
			int n = pattern.Length;
			System.Text.StringBuilder sb = new System.Text.StringBuilder(n * 2);
			
			LocalizedFormatter.State state = TEXT_STATE;
			for (int index = 0;index < n;index++)
			{
				state.action(pattern[index], sb);
				state = state.next(pattern[index]);
			}
			state.endAction(sb);
			
			return sb.ToString();
		}
		
		
		[com.ms.vjsharp.cor.JavaFlags(1066)]
		abstract private class State
		{
			[com.ms.vjsharp.cor.JavaFlags(1024)]
			public abstract LocalizedFormatter.State next(char c);

			[com.ms.vjsharp.cor.JavaFlags(0)]
			public virtual void action(char c, System.Text.StringBuilder buffer)
			{
				buffer.Append(c);
			}

			[com.ms.vjsharp.cor.JavaFlags(0)]
			public virtual void endAction(System.Text.StringBuilder buffer)
			{
			}

			[com.ms.vjsharp.cor.JavaFlags(2)]
			public State()
			{
			}
		}

		[com.ms.vjsharp.cor.JavaFlags(42)]
		sealed private class TextState : LocalizedFormatter.State
		{
			[com.ms.vjsharp.cor.JavaFlags(0)]
			public override LocalizedFormatter.State next(char c)
			{
				if (c == SINGLE_QUOTE)
					return SINGLE_QUOTE_STATE;
				else
					if (c == LEFT_BRACE)
					return MESSAGE_ELEMENT_STATE;
				else
					return TEXT_STATE;
			}

			[com.ms.vjsharp.cor.JavaFlags(2)]
			public TextState()
			{
			}
		}

		[com.ms.vjsharp.cor.JavaFlags(42)]
		sealed private class SingleQuoteState : LocalizedFormatter.State
		{
			[com.ms.vjsharp.cor.JavaFlags(0)]
			public override void action(char c, System.Text.StringBuilder buffer)
			{
				if (c != SINGLE_QUOTE && c != LEFT_BRACE && c != RIGHT_BRACE)
					buffer.Append(SINGLE_QUOTE);
				buffer.Append(c);
			}

			[com.ms.vjsharp.cor.JavaFlags(0)]
			public override void endAction(System.Text.StringBuilder buffer)
			{
				buffer.Append(SINGLE_QUOTE);
			}

			[com.ms.vjsharp.cor.JavaFlags(0)]
			public override LocalizedFormatter.State next(char c)
			{
				if (c == LEFT_BRACE || c == RIGHT_BRACE)
					return QUOTED_BRACE_STATE;
				else
					return TEXT_STATE;
			}

			[com.ms.vjsharp.cor.JavaFlags(2)]
			public SingleQuoteState()
			{
			}
		}

		[com.ms.vjsharp.cor.JavaFlags(42)]
		sealed private class QuotedBraceState : LocalizedFormatter.State
		{
			[com.ms.vjsharp.cor.JavaFlags(0)]
			public override LocalizedFormatter.State next(char c)
			{
				if (c == SINGLE_QUOTE)
					return TEXT_STATE;
				else
					return QUOTED_BRACE_STATE;
			}

			[com.ms.vjsharp.cor.JavaFlags(2)]
			public QuotedBraceState()
			{
			}
		}
		
		[com.ms.vjsharp.cor.JavaFlags(42)]
		sealed private class MessageElementState : LocalizedFormatter.State
		{
			[com.ms.vjsharp.cor.JavaFlags(0)]
			public override LocalizedFormatter.State next(char c)
			{
				if (c == RIGHT_BRACE)
					return TEXT_STATE;
				else
					return MESSAGE_ELEMENT_STATE;
			}

			[com.ms.vjsharp.cor.JavaFlags(2)]
			public MessageElementState()
			{
			}
		}
	}
}
