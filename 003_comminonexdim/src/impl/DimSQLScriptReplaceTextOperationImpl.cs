/*
 * Holds one find-and-replace step for SQL script text: an id, the text to find, its replacement,
 * and four flags for matching case, matching whole words only, preserving case and replacing only
 * once. parse reads these from an XML node into locals, checks them, and then commits them all at
 * once through configureObject. write emits the same names back, with the id and flags as
 * attributes and the two texts as child elements. The setters change single values afterwards, and
 * setId also passes the new id through the unique-identifier bookkeeping inherited from the base
 * class.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;

namespace com.minonex.dim.impl
{
	[ComVisible(false), JavaFlags(0x20)]
	[JavaInterfaces("1;com/minonex/dim/IDimSQLScriptReplaceTextOperation;")]
	public class DimSQLScriptReplaceTextOperationImpl : AbstractDimObject, IDimSQLScriptReplaceTextOperation
	{
		#region Constructors

		/// <summary>
		/// Delegates to the full constructor with empty strings for id, find text and replace text
		/// and with every flag false, a state that parse or the setters then overwrite.
		/// </summary>
		[JavaFlags(0x4)]
		public DimSQLScriptReplaceTextOperationImpl(DeveloperInstallationManifestImpl dim, AbstractDimObject parent) : this("", "", "", dim, parent)
		{
		}

		/// <summary>
		/// Stores the given values without the checks the setters apply, so a null or blank id or
		/// find text is accepted here; all four flags start false.
		/// </summary>
		[JavaFlags(0x4)]
		public DimSQLScriptReplaceTextOperationImpl(System.String id, System.String findText, System.String replaceText, DeveloperInstallationManifestImpl dim, AbstractDimObject parent) : base(dim, parent)
		{
			this.InitBlock();
			configureObject(id, findText, replaceText, false, false, false, false);
		}

		#endregion

		#region Member Fields

		private const bool DEFAULT_MATCH_CASE_VALUE = false;
		private const bool DEFAULT_MATCH_WHOLE_WORD_ONLY_VALUE = false;
		private const bool DEFAULT_PRESERVE_CASE_VALUE = false;
		private const bool DEFAULT_REPLACE_ONCE_ONLY_VALUE = false;
		private System.String id;
		private System.String findText;
		private System.String replaceText;
		private bool matchCase;
		private bool matchWholeWordOnly;
		private bool preserveCase;
		private bool replaceOnceOnly;
		#endregion

		#region Methods

		/// <summary>
		/// This is the single place where every field is assigned together, and both the full
		/// constructor and a successful parse go through it.
		/// </summary>
		private void configureObject(System.String id, System.String findText, System.String replaceText, bool matchCase, bool matchWholeWordOnly, bool preserveCase, bool replaceOnceOnly)
		{
			this.id = id;
			this.findText = findText;
			this.replaceText = replaceText;
			this.matchCase = matchCase;
			this.matchWholeWordOnly = matchWholeWordOnly;
			this.preserveCase = preserveCase;
			this.replaceOnceOnly = replaceOnceOnly;
		}

		[JavaThrownExceptions("1;com/minonex/dim/factory/DimParseException;")]
		[JavaFlags(0x4)]
		public override void parse(com.minonex.dim.factory.IDimXmlNode node)
		{
			// Values are gathered in locals and the fields stay untouched until every check has
			// passed, so a parse that throws leaves the previous settings in place; a flag whose
			// attribute is absent stays false.
			System.String id = null;
			System.String findText = null;
			System.String replaceText = null;
			bool matchCase = false;
			bool matchWholeWordOnly = false;
			bool preserveCase = false;
			bool replaceOnceOnly = false;
			java.util.Enumeration attribs = node.attributes();

			while (attribs.hasMoreElements())
			{
				com.minonex.dim.factory.IDimXmlAttribute attrib = (com.minonex.dim.factory.IDimXmlAttribute)attribs.nextElement();
				System.String attribName = attrib.getLocalName();

				if (attribName != null)
				{
					// Attribute names are compared exactly by local name, and unknown attributes
					// or attributes without a local name are skipped without error.
					if (StringImpl.equals(attribName, "ID"))
					{
						id = attrib.getValue();
					}
					else if (StringImpl.equals(attribName, "findText"))
					{
						findText = attrib.getValue();
					}
					else if (StringImpl.equals(attribName, "replaceText"))
					{
						replaceText = attrib.getValue();
					}
					else if (StringImpl.equals(attribName, "matchCase"))
					{
						// Each flag attribute goes through DimUtils.convertStringToBoolean, so the
						// spellings of true and false it accepts are the ones that count.
						matchCase = DimUtils.convertStringToBoolean(attrib.getValue());
					}
					else if (StringImpl.equals(attribName, "matchWholeWordOnly"))
					{
						matchWholeWordOnly = DimUtils.convertStringToBoolean(attrib.getValue());
					}
					else if (StringImpl.equals(attribName, "preserveCase"))
					{
						preserveCase = DimUtils.convertStringToBoolean(attrib.getValue());
					}
					else if (StringImpl.equals(attribName, "replaceOnceOnly"))
					{
						replaceOnceOnly = DimUtils.convertStringToBoolean(attrib.getValue());
					}
				}
			}

			// Child elements are read after all attributes, so a findText or replaceText child
			// overrides an attribute of the same name: findText="a" as an attribute plus
			// <findText>b</findText> as a child yields "b".
			java.util.Enumeration childNodes = node.children();

			while (childNodes.hasMoreElements())
			{
				com.minonex.dim.factory.IDimXmlNode childNode = (com.minonex.dim.factory.IDimXmlNode)childNodes.nextElement();
				System.String nodeName = childNode.getLocalName();

				if (nodeName != null)
				{
					if (StringImpl.equals(nodeName, "findText"))
					{
						findText = childNode.getInnerText();
					}
					else if (StringImpl.equals(nodeName, "replaceText"))
					{
						replaceText = childNode.getInnerText();
					}
				}
			}

			// The checks run in a fixed order and stop at the first failure: a missing or
			// whitespace-only ID, then a missing findText, then an empty findText, then a missing
			// replaceText.
			if (id == null || StringImpl.length(StringImpl.trim(id)) == 0)
			{
				throw new com.minonex.dim.factory.DimParseException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "parseError.missingAttribute", new string[] { node.getLocalName(), "ID" }));
			}
			else if (findText == null)
			{
				throw new com.minonex.dim.factory.DimParseException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "parseError.missingAttribute", new string[] { node.getLocalName(), "findText" }));
			}
			else if (findText != null && StringImpl.length(findText) == 0)
			{
				throw new com.minonex.dim.factory.DimParseException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "parseError.emptyAttribute", new string[] { node.getLocalName(), "findText" }));
			}
			else if (replaceText == null)
			{
				throw new com.minonex.dim.factory.DimParseException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "parseError.missingAttribute", new string[] { node.getLocalName(), "replaceText" }));
			}
			else
			{
				this.configureObject(id, findText, replaceText, matchCase, matchWholeWordOnly, preserveCase, replaceOnceOnly);
			}
		}

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
		public virtual void setId(string id)
		{
			try
			{
				// A null or whitespace-only id is refused, and any other id must also pass
				// DimUtils.isValidIdExpression.
				if (id == null || com.ms.vjsharp.lang.StringImpl.trim(id).Length == 0)
					throw new java.lang.IllegalArgumentException(com.minonex.dim.impl.LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.empty", new string[] { "id" }));
				if (!com.minonex.dim.impl.DimUtils.isValidIdExpression(id))
					throw new java.lang.IllegalArgumentException(com.minonex.dim.impl.LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidIdExpression", new string[] { "id", id }));
				// changeUniqueIdentifier gets the new and the old id before the field is assigned,
				// so if it throws, this.id keeps its old value.
				changeUniqueIdentifier(id, this.id, "id");
				this.id = id;
			}
			catch (System.Exception e)
			{
				// Every exception from the block, including the IllegalArgumentException thrown
				// above, is wrapped and handed to handleAsDuplicateKeyException.
				handleAsDuplicateKeyException(java.lang.Throwable.wrap(e));
			}
		}

		public virtual System.String getId()
		{
			return id;
		}

		public virtual void setFindText(string findText)
		{
			// Unlike parse, which refuses only a zero-length find text, this setter also refuses
			// text that is blank after trimming.
			if (findText == null || com.ms.vjsharp.lang.StringImpl.trim(findText).Length == 0)
				throw new java.lang.IllegalArgumentException(com.minonex.dim.impl.LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.empty", new string[] { "findText" }));
			this.findText = findText;
		}

		public virtual System.String getFindText()
		{
			return findText;
		}

		public virtual void setReplaceText(string replaceText)
		{
			// Only null is refused; an empty replacement is valid here, just as in parse.
			if (replaceText == null)
				throw new java.lang.IllegalArgumentException(com.minonex.dim.impl.LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.null", new string[] { "replaceText" }));
			this.replaceText = replaceText;
		}

		public virtual System.String getReplaceText()
		{
			return replaceText;
		}

		public virtual bool isMatchCase()
		{
			return matchCase;
		}

		public virtual void setMatchCase(bool matchCase)
		{
			this.matchCase = matchCase;
		}

		public virtual bool isMatchWholeWordOnly()
		{
			return matchWholeWordOnly;
		}

		public virtual void setMatchWholeWordOnly(bool matchWholeWordOnly)
		{
			this.matchWholeWordOnly = matchWholeWordOnly;
		}

		public virtual bool isPreserveCase()
		{
			return preserveCase;
		}

		public virtual void setPreserveCase(bool preserveCase)
		{
			this.preserveCase = preserveCase;
		}

		public virtual bool isReplaceOnceOnly()
		{
			return replaceOnceOnly;
		}

		public virtual void setReplaceOnceOnly(bool replaceOnceOnly)
		{
			this.replaceOnceOnly = replaceOnceOnly;
		}

		[JavaThrownExceptions("1;com/minonex/dim/factory/DimWriteException;")]
		[JavaFlags(0x4)]
		public override void write(com.minonex.dim.factory.IDimXmlTextWriter writer)
		{
			// The id is written as a required attribute, and each flag is passed with false as the
			// third argument, the same false the constructors and parse start from.
			writer.writeRequiredAttributeString("ID", id);
			writer.writeAttributeBoolean("matchCase", matchCase, false);
			writer.writeAttributeBoolean("matchWholeWordOnly", matchWholeWordOnly, false);
			writer.writeAttributeBoolean("preserveCase", preserveCase, false);
			writer.writeAttributeBoolean("replaceOnceOnly", replaceOnceOnly, false);
			// Both texts are always written as child elements, never as attributes, and parse
			// reads either form.
			writer.writeStartElement("findText");
			writer.writeString(findText);
			writer.writeEndElement();
			writer.writeStartElement("replaceText");
			writer.writeString(replaceText);
			writer.writeEndElement();
		}

		#endregion
		#region Auto-Generated Code

		[JavaFlags(0x8002), EditorBrowsable(EditorBrowsableState.Never)]
		private void InitBlock()
		{
			// Sets the four flags to false before the full constructor calls configureObject,
			// which assigns them again.
			matchCase = false;
			matchWholeWordOnly = false;
			preserveCase = false;
			replaceOnceOnly = false;
		}

		#endregion
	}
}
