/*
 * Describes a condition that compares a source text with a compare text, using an equal or
 * not-equal operator and an optional case-sensitivity flag. parseAttribute and parseChildNode each
 * let the base class handle the attribute or child first and then pick out their own names;
 * validateParse then insists that both texts were found. writeAttributes and writeInternal emit
 * the same names back: the flag and the operator as attributes, and both texts as child elements.
 * No comparison is evaluated in this code; it only holds these settings and reads and writes them.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;

namespace com.minonex.dim.impl
{
	[ComVisible(false), JavaFlags(0x20)]
	[JavaInterfaces("1;com/minonex/dim/IDimStringComparisonCondition;")]
	public class DimStringComparisonConditionImpl : AbstractDimCondition, IDimStringComparisonCondition
	{
		#region Constructors

		[JavaFlags(0x4)]
		public DimStringComparisonConditionImpl(DeveloperInstallationManifestImpl dim, AbstractDimObject parent) : base(dim, parent)
		{
			this.InitBlock();
		}

		[JavaFlags(0x4)]
		public DimStringComparisonConditionImpl(System.String id, System.String sourceText, System.String compareText, DeveloperInstallationManifestImpl dim, AbstractDimObject parent) : base(id, dim, parent)
		{
			// Stores both texts without the null checks the setters apply, while case sensitivity
			// and the operator keep the defaults from InitBlock.
			this.InitBlock();
			this.sourceText = sourceText;
			this.compareText = compareText;
		}

		#endregion

		#region Member Fields

		[JavaFlags(0x19)]
		public static System.String ELEMENT_NAME = "stringComparison";
		private const bool DEFAULT_CASE_SENSITIVE_VALUE = false;
		[JavaFlags(0x1A)]
		private static StringComparisonOperatorType DEFAULT_OPERATOR_VALUE = StringComparisonOperatorType.EQUAL;
		private System.String sourceText;
		private System.String compareText;
		private bool caseSensitive;
		private StringComparisonOperatorType operatorType;
		#endregion

		#region Methods

		[JavaFlags(0x4)]
		public override System.String getElementName()
		{
			return "stringComparison";
		}

		[JavaThrownExceptions("1;com/minonex/dim/factory/DimParseException;")]
		[JavaFlags(0x4)]
		public override void parseAttribute(com.minonex.dim.factory.IDimXmlAttribute attrib)
		{
			base.parseAttribute(attrib);
			System.String attribName = attrib.getLocalName();

			if (attribName != null)
			{
				if (StringImpl.equals(attribName, "caseSensitive"))
				{
					// A missing caseSensitive attribute leaves the false that InitBlock set.
					caseSensitive = DimUtils.convertStringToBoolean(attrib.getValue());
				}
				else if (StringImpl.equals(attribName, "operator"))
				{
					System.String operatorString = attrib.getValue();

					// The value must equal one operator's XML string exactly; with only EQUAL and
					// NOT_EQUAL known, any other value, a differently cased one included, raises a
					// parse error naming the attribute and the value. A missing operator attribute
					// keeps EQUAL.
					if (StringImpl.equals(StringComparisonOperatorType.EQUAL.getXmlString(), operatorString))
					{
						operatorType = StringComparisonOperatorType.EQUAL;
					}
					else if (StringImpl.equals(StringComparisonOperatorType.NOT_EQUAL.getXmlString(), operatorString))
					{
						operatorType = StringComparisonOperatorType.NOT_EQUAL;
					}
					else
					{
						throw new com.minonex.dim.factory.DimParseException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "parseError.invalidEnumerationValue", new string[] { attribName, operatorString }));
					}
				}
			}
		}

		[JavaThrownExceptions("1;com/minonex/dim/factory/DimParseException;")]
		[JavaFlags(0x4)]
		public override void parseChildNode(com.minonex.dim.factory.IDimXmlNode node)
		{
			base.parseChildNode(node);
			System.String nodeName = node.getLocalName();

			if (nodeName != null)
			{
				if (StringImpl.equals(nodeName, "sourceText"))
				{
					// validateParse tests only for null, so an element with empty inner text is
					// accepted.
					sourceText = node.getInnerText();
				}
				else if (StringImpl.equals(nodeName, "compareText"))
				{
					compareText = node.getInnerText();
				}
			}
		}

		[JavaFlags(0x4)]
		[JavaThrownExceptions("1;com/minonex/dim/factory/DimParseException;")]
		public override void validateParse(com.minonex.dim.factory.IDimXmlNode baseNode)
		{
			base.validateParse(baseNode);

			// Only absence is an error, and sourceText is checked first, so when both texts are
			// missing the error names sourceText.
			if (sourceText == null)
			{
				throw new com.minonex.dim.factory.DimParseException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "parseError.missingChild", new string[] { baseNode.getLocalName(), "sourceText" }));
			}
			else if (compareText == null)
			{
				throw new com.minonex.dim.factory.DimParseException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "parseError.missingChild", new string[] { baseNode.getLocalName(), "compareText" }));
			}
		}

		public virtual void setSourceText(string sourceText)
		{
			// Null is refused but empty text is allowed, the same rule validateParse applies.
			if (sourceText == null)
				throw new java.lang.IllegalArgumentException(com.minonex.dim.impl.LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.null", new string[] { "sourceText" }));
			this.sourceText = sourceText;
		}

		public virtual System.String getSourceText()
		{
			return sourceText;
		}

		public virtual void setCompareText(string compareText)
		{
			if (compareText == null)
				throw new java.lang.IllegalArgumentException(com.minonex.dim.impl.LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.null", new string[] { "compareText" }));
			this.compareText = compareText;
		}

		public virtual System.String getCompareText()
		{
			return compareText;
		}

		public virtual bool isCaseSensitive()
		{
			return caseSensitive;
		}

		public virtual void setCaseSensitive(bool isCaseSensitive)
		{
			this.caseSensitive = isCaseSensitive;
		}

		public virtual void setOperatorType(StringComparisonOperatorType operatorType)
		{
			// Null is refused because writeAttributes calls getXmlString on the stored operator.
			if (operatorType == null)
				throw new java.lang.IllegalArgumentException(com.minonex.dim.impl.LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.null", new string[] { "operatorType" }));
			this.operatorType = operatorType;
		}

		public virtual StringComparisonOperatorType getOperatorType()
		{
			return operatorType;
		}

		[JavaThrownExceptions("1;com/minonex/dim/factory/DimWriteException;")]
		[JavaFlags(0x4)]
		public override void writeAttributes(com.minonex.dim.factory.IDimXmlTextWriter writer)
		{
			base.writeAttributes(writer);
			// Each attribute is passed its default as the third argument: false for caseSensitive
			// and the XML string of EQUAL for operator.
			writer.writeAttributeBoolean("caseSensitive", caseSensitive, false);
			writer.writeAttributeString("operator", operatorType.getXmlString(), DEFAULT_OPERATOR_VALUE.getXmlString());
		}

		[JavaThrownExceptions("1;com/minonex/dim/factory/DimWriteException;")]
		[JavaFlags(0x4)]
		public override void writeInternal(com.minonex.dim.factory.IDimXmlTextWriter writer)
		{
			base.writeInternal(writer);
			// Both texts are always written as child elements, sourceText first; parseChildNode
			// accepts them in either order.
			writer.writeStartElement("sourceText");
			writer.writeString(sourceText);
			writer.writeEndElement();
			writer.writeStartElement("compareText");
			writer.writeString(compareText);
			writer.writeEndElement();
		}

		#endregion
		#region Auto-Generated Code

		[JavaFlags(0x8002), EditorBrowsable(EditorBrowsableState.Never)]
		private void InitBlock()
		{
			caseSensitive = false;
			// Starts the operator at EQUAL, so a condition parsed without an operator attribute,
			// or built with either constructor, reports EQUAL.
			operatorType = DEFAULT_OPERATOR_VALUE;
		}

		#endregion
	}
}
