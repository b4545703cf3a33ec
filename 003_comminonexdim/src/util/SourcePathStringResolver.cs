namespace com.minonex.dim.util
{
	using com.minonex.dim.impl;

	/// <summary>
	/// Expands the <code>$(name)</code> variables of a source path: a variable takes its value from
	/// the given names and values first, then from the test value of the DIM's build variable of
	/// that name. Values are expanded in turn; an undefined variable is an error.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public class SourcePathStringResolver
	{
		private DeveloperInstallationManifestImpl dim;
		private java.util.Hashtable vars;

		public SourcePathStringResolver(DeveloperInstallationManifestImpl dim, java.util.Hashtable vars)
		{
			this.dim = dim;
			this.vars = vars;
		}

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DimException;")]
		public virtual string resolveString(string value)
		{
			return resolveString(value, new java.util.Hashtable());
		}

		// names being expanded are kept in "active", so a variable that refers to itself is an error
		private string resolveString(string value, java.util.Hashtable active)
		{
			System.Text.StringBuilder result = new System.Text.StringBuilder();
			int index = 0;
			while (index < value.Length)
			{
				int start = value.IndexOf("$(", index, System.StringComparison.Ordinal);
				int end = (start < 0) ? -1 : value.IndexOf(')', start + 2);
				if (end < 0)
				{
					result.Append(value, index, value.Length - index);
					break;
				}
				result.Append(value, index, start - index);
				string name = value.Substring(start + 2, end - start - 2);
				string variableValue = lookup(name);
				if (variableValue == null || active.containsKey(name))
					throw new DimException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "undefinedBuildVariable", new string[] { name }));
				active.put(name, "");
				result.Append(resolveString(variableValue, active));
				active.remove(name);
				index = end + 1;
			}
			return result.ToString();
		}

		private string lookup(string name)
		{
			if (vars != null && vars.containsKey(name))
				return (string)vars.get(name);
			IDimBuildVariable variable = (name.Length > 0) ? dim.getBuildVariable(name) : null;
			return (variable == null) ? null : variable.getTestValue();
		}
	}
}
