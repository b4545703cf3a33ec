namespace com.minonex.dim.impl
{
	using System.Runtime.InteropServices;
	using com.ms.vjsharp.lang;
	
	/// <summary>
	/// <para>
	/// <code>LocalizedStringResolver</code> allows retrieval 
	/// of localized text in Java resource bundles.  Note that
	/// these localized strings are meant to be used with the
	/// <code>MessageFormat</code> formatting mechanism of the 
	/// the <code>java.text</code> package.
	/// </para>
	/// 
	/// <para>
	/// Calling code must pass in a valid bundle name and a
	/// valid key.  After resolving the string from the
	/// desired bundle, it will format any and all arguments
	/// that are read in from the array.
	/// </para>
	/// 
	/// <para>
	/// The bundle name <code>"foo.bar.FooBundle"</code> and the key 
	/// <code>"foobar.key.0"</code> would access the moving/static 
	/// string from the class located at
	/// <code>&lt;CLASSPATH&gt;/foo/bar/FooBundle.class</code>
	/// </para>
	/// </summary>
	[ComVisible(false)]
	public partial class LocalizedStringResolver
	{
		// <p>Resources the incoming key and format it with the specified args.
		//
		// </p>
		// <p>If the incoming key is null or empty, an empty string
		// is returned.
		//
		// </p>
		// <p>If the argument array is null, treat it as a zero-element array.
		private static string resolve(string bundle, java.util.ResourceBundle resourceBundle, string key, string[] args)
		{
			string retVal = null;
			
			if (key != null && key.Length > 0)
			{
				if (resourceBundle != null)
				{
					retVal = resourceBundle.getString(key);
					
					if (retVal != null && retVal.Length > 0)
					{
						if (args == null)
							args = new string[0];
						
						retVal = formatString(retVal, args);
					}
				}
				else
					retVal = "\"" + bundle + ", " + key + "\"";
			}
			
			return (retVal == null) ? "" : retVal;
		}
		
		
		// <p>Resolves the string associated with a particular bundle and key
		// from a set of resource bundle localized string values.
		//
		// </p>
		// <p>Formats the string with the given arguments using the MessageFormat
		// class.
		public static string resolve(string bundle, string key, string[] args)
		{
			string retVal;
			if (bundle != null && bundle.Length > 0)
			{
				try
				{
					retVal = resolve(bundle, java.util.ResourceBundle.getBundle(bundle), key, args);
				}
				catch (java.util.MissingResourceException)
				{
					retVal = "";
				}
			}
			else
				retVal = "";
			
			return retVal;
		}
		
		
		// Locale-based method for resolving a localized string using
		// a particular locale.
		public static string resolve(string bundle, java.util.Locale locale, string key, string[] args)
		{
			string retVal;
			if (bundle != null && bundle.Length > 0)
			{
				try
				{
					retVal = resolve(bundle, java.util.ResourceBundle.getBundle(bundle, locale), key, args);
				}
				catch (java.util.MissingResourceException)
				{
					retVal = "";
				}
			}
			else
				retVal = "";
			
			return retVal;
		}
		
		
		// <p>Resolves the string associated with a particular bundle and key
		// from a set of resource bundle localized string values.
		//
		// </p>
		// <p>Returns an unformatted string.
		public static string resolve(string bundle, string key)
		{
			return resolve(bundle, key, new string[0]);
		}
		
		
		// <p>Resolves the mnemonic (the first char of the value associated
		// with the defined bundle and key) from a set of resource bundle 
		// localized string values.
		//
		// </p>
		// <p>Returns an unformatted string.
		public static char resolveMnemonic(string bundle, string key)
		{
			string val = resolve(bundle, key);
			
			return (val.Length > 0) ? val[0] : '\uFFFF';
		}

		// <p>Formats a resolved pattern with its arguments through
		// <code>LocalizedFormatter</code>, so that single quotes in the
		// bundle text need no doubling.
		private static string formatString(string pattern, string[] args)
		{
			return LocalizedFormatter.format(pattern, args);
		}

		public LocalizedStringResolver()
		{
		}
	}
}
