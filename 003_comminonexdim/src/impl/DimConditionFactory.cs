/*
 * Builds a condition object from an XML node by choosing the class from the node's local name,
 * then lets that object parse the node itself. Four element names are recognised, and any other
 * name stops parsing with a DimParseException that names the element.
 */
using System;
using System.Runtime.InteropServices;
using com.ms.vjsharp.cor;

namespace com.minonex.dim.impl
{
	[System.Runtime.InteropServices.ComVisible(false)]
	[JavaFlags(32)]
	public class DimConditionFactory
	{
		[JavaFlags(12)]
		[JavaThrownExceptions("1;com/minonex/dim/factory/DimParseException;")]
		public static com.minonex.dim.IDimCondition parseCondition(com.minonex.dim.factory.IDimXmlNode node, DeveloperInstallationManifestImpl dim, AbstractDimObject parent)
		{
			AbstractDimCondition condition = null;
			string elementName = node.getLocalName();
			if (elementName.Equals("targetPathExists"))
			{
				condition = new DimTargetPathExistsConditionImpl(dim, parent);
			}
			else if (elementName.Equals("targetLanguage"))
			{
				condition = new DimTargetLanguageConditionImpl(dim, parent);
			}
			else if (elementName.Equals("targetPlatformComparison"))
			{
				condition = new DimTargetPlatformComparisonConditionImpl(dim, parent);
			}
			else if (elementName.Equals("stringComparison"))
			{
				condition = new DimStringComparisonConditionImpl(dim, parent);
			}
			// Still null when no name matched. The comparisons above are exact and case-sensitive,
			// so for example "TargetLanguage" is rejected.
			if (condition == null)
			{
				throw new com.minonex.dim.factory.DimParseException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "parseError.unknownConditionNode", new string[] { elementName }));
			}
			// Parsing happens after construction with the same dim and parent, so the returned
			// condition is already filled from its node.
			condition.parse(node);
			return condition;
		}
	}
}
