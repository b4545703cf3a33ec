/*
 * Holds the settings of one text-search step in an ASCII file update and moves them to and from
 * XML. The constructor sets every setting to the class defaults through initFields. parseAttribute
 * and parseChildNode then overwrite them from the element's attributes and its tokens child, and
 * the public setters can change them afterwards. writeAttributes and writeInternal write the same
 * state back under the same XML names that parseAttribute reads. The search tokens are the keys of
 * one Hashtable whose values are empty strings, which makes them a set with no duplicates.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using com.ms.vjsharp.cor;

namespace com.minonex.dim.impl
{
	[ComVisible(false)]
	[JavaFlags(32), JavaInterfaces("1;com/minonex/dim/IDimASCIISearchTextAction;")]
	public class DimASCIISearchTextActionImpl : AbstractDimASCIIFileUpdateAction, com.minonex.dim.IDimASCIISearchTextAction
	{
		/// <summary>
		/// Assigned "searchText" in the static constructor, the same text getElementName returns;
		/// getElementName uses its own literal and does not read this field.
		/// </summary>
		[JavaFlags(25)]
		public static string ELEMENT_NAME;
		/// <summary>
		/// Default for caseSensitive; initFields and writeAttributes use the literal true, which
		/// matches it.
		/// </summary>
		private const bool DEFAULT_CASE_SENSITIVE_VALUE = true;
		/// <summary>
		/// The three enumeration defaults are assigned in the static constructor (LAST,
		/// START_OF_LINE, START_OF_FILE), which runs before any instance's initFields copies them.
		/// </summary>
		[JavaFlags(26)]
		private static com.minonex.dim.ASCIISearchOccurrenceFrequencyType DEFAULT_OCCURRENCE_FREQUENCY_TYPE_VALUE;
		[JavaFlags(26)]
		private static com.minonex.dim.ASCIISearchReturnPositionType DEFAULT_RETURN_POSITION_VALUE;
		[JavaFlags(26)]
		private static com.minonex.dim.ASCIISearchFailureReturnType DEFAULT_FAILURE_RETURN_TYPE_VALUE;
		/// <summary>
		/// Default for ignoreCommentLines; initFields and writeAttributes use the literal false,
		/// which matches it.
		/// </summary>
		private const bool DEFAULT_IGNORE_COMMENT_LINES_VALUE = false;
		private bool caseSensitive;
		private com.minonex.dim.ASCIISearchOccurrenceFrequencyType occurrenceFrequencyType;
		private com.minonex.dim.ASCIISearchReturnPositionType returnPositionType;
		private com.minonex.dim.ASCIISearchFailureReturnType failureReturnType;
		private bool ignoreCommentLines;
		/// <summary>
		/// The search tokens: each token is a key mapped to an empty string, so containsKey is the
		/// membership test. A new table is created per instance in initFields, and keys are stored
		/// exactly as given, surrounding whitespace included.
		/// </summary>
		private java.util.Hashtable tokens;
		[JavaFlags(4)]
		public DimASCIISearchTextActionImpl(DeveloperInstallationManifestImpl dim, AbstractDimObject parent)
			: base(dim, parent)
		{
			// Runs after the base constructor returns, so every setting holds its default before
			// any parsing or setter call.
			this.initFields();
		}

		[JavaFlags(4)]
		public override string getElementName()
		{
			return "searchText";
		}

		[JavaThrownExceptions("1;com/minonex/dim/factory/DimParseException;")]
		[JavaFlags(4)]
		public override void parseAttribute(com.minonex.dim.factory.IDimXmlAttribute attrib)
		{
			// The base class handles its own attributes first; names not matched below get no
			// handling here and cause no error.
			base.parseAttribute(attrib);
			string localName = attrib.getLocalName();
			if (localName != null)
			{
				if (localName.Equals("caseSensitive"))
				{
					caseSensitive = DimUtils.convertStringToBoolean(attrib.getValue());
				}
				else
				{
					if (localName.Equals("occurrenceFrequency"))
					{
						string value = attrib.getValue();
						// Values are matched by exact, case-sensitive string equality against each
						// constant's XML text. For example occurrenceFrequency="xyz", or a null
						// value, matches none of them and reaches the exception below.
						if (com.minonex.dim.ASCIISearchOccurrenceFrequencyType.FIRST.getXmlString().Equals(value))
						{
							this.occurrenceFrequencyType = com.minonex.dim.ASCIISearchOccurrenceFrequencyType.FIRST;
						}
						else if (com.minonex.dim.ASCIISearchOccurrenceFrequencyType.LAST.getXmlString().Equals(value))
						{
							this.occurrenceFrequencyType = com.minonex.dim.ASCIISearchOccurrenceFrequencyType.LAST;
						}
						else if (com.minonex.dim.ASCIISearchOccurrenceFrequencyType.EVERY.getXmlString().Equals(value))
						{
							this.occurrenceFrequencyType = com.minonex.dim.ASCIISearchOccurrenceFrequencyType.EVERY;
						}
						else
						{
							// The message arguments are the attribute name and the rejected value;
							// the field keeps its earlier value because the throw happens before
							// any assignment.
							throw new com.minonex.dim.factory.DimParseException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "parseError.invalidEnumerationValue", new string[] { localName, value }));
						}
					}
					else
					{
						if (localName.Equals("returnPosition"))
						{
							string value2 = attrib.getValue();
							// Same exact-match scheme as occurrenceFrequency, over five return
							// positions; unmatched text is rejected with the same message.
							if (com.minonex.dim.ASCIISearchReturnPositionType.START_OF_LINE.getXmlString().Equals(value2))
							{
								this.returnPositionType = com.minonex.dim.ASCIISearchReturnPositionType.START_OF_LINE;
							}
							else if (com.minonex.dim.ASCIISearchReturnPositionType.END_OF_LINE.getXmlString().Equals(value2))
							{
								this.returnPositionType = com.minonex.dim.ASCIISearchReturnPositionType.END_OF_LINE;
							}
							else if (com.minonex.dim.ASCIISearchReturnPositionType.START_OF_FIRST_TOKEN.getXmlString().Equals(value2))
							{
								this.returnPositionType = com.minonex.dim.ASCIISearchReturnPositionType.START_OF_FIRST_TOKEN;
							}
							else if (com.minonex.dim.ASCIISearchReturnPositionType.START_OF_LAST_TOKEN.getXmlString().Equals(value2))
							{
								this.returnPositionType = com.minonex.dim.ASCIISearchReturnPositionType.START_OF_LAST_TOKEN;
							}
							else if (com.minonex.dim.ASCIISearchReturnPositionType.END_OF_LAST_TOKEN.getXmlString().Equals(value2))
							{
								this.returnPositionType = com.minonex.dim.ASCIISearchReturnPositionType.END_OF_LAST_TOKEN;
							}
							else
							{
								throw new com.minonex.dim.factory.DimParseException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "parseError.invalidEnumerationValue", new string[] { localName, value2 }));
							}
						}
						else if (localName.Equals("returnIfNotFound"))
						{
							string value3 = attrib.getValue();
							// Selects what the search yields when nothing is found, from three
							// choices; any other text is rejected below.
							if (com.minonex.dim.ASCIISearchFailureReturnType.START_OF_FILE.getXmlString().Equals(value3))
							{
								this.failureReturnType = com.minonex.dim.ASCIISearchFailureReturnType.START_OF_FILE;
							}
							else if (com.minonex.dim.ASCIISearchFailureReturnType.END_OF_FILE.getXmlString().Equals(value3))
							{
								this.failureReturnType = com.minonex.dim.ASCIISearchFailureReturnType.END_OF_FILE;
							}
							else if (com.minonex.dim.ASCIISearchFailureReturnType.NO_ACTION.getXmlString().Equals(value3))
							{
								this.failureReturnType = com.minonex.dim.ASCIISearchFailureReturnType.NO_ACTION;
							}
							else
							{
								throw new com.minonex.dim.factory.DimParseException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "parseError.invalidEnumerationValue", new string[] { localName, value3 }));
							}
						}
						else
						{
							if (localName.Equals("ignoreCommentLines"))
							{
								// Converted by the same helper as caseSensitive; how unrecognised
								// text is treated depends on that helper.
								ignoreCommentLines = DimUtils.convertStringToBoolean(attrib.getValue());
							}
						}
					}
				}
			}
		}

		[JavaThrownExceptions("1;com/minonex/dim/factory/DimParseException;")]
		[JavaFlags(4)]
		public override void parseChildNode(com.minonex.dim.factory.IDimXmlNode child)
		{
			// The base handles its own children first; only an element named "tokens" is handled
			// here, and a child with a null local name is skipped rather than compared.
			base.parseChildNode(child);
			string localName = child.getLocalName();
			if (localName != null && localName.Equals("tokens"))
			{
				this.parseTokens(child);
			}
		}

		[JavaThrownExceptions("1;com/minonex/dim/factory/DimParseException;")]
		private void parseTokens(com.minonex.dim.factory.IDimXmlNode node)
		{
			// Walks the direct children of the tokens element; children with another name, or with
			// no name, are passed over without error.
			java.util.Enumeration enumeration = node.children();
			while (enumeration.hasMoreElements())
			{
				com.minonex.dim.factory.IDimXmlNode child = (com.minonex.dim.factory.IDimXmlNode)enumeration.nextElement();
				string localName = child.getLocalName();
				if (localName != null && localName.Equals("token"))
				{
					string innerText = child.getInnerText();
					// A token that is null or only whitespace fails the whole parse, and the
					// message names the parent element and "token". A token such as " ab " passes
					// this trim check but is stored untrimmed.
					if (innerText == null || innerText.Trim().Length == 0)
					{
						throw new com.minonex.dim.factory.DimParseException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "parseError.emptyElement", new string[] { node.getLocalName(), "token" }));
					}
					// A repeated token is ignored, so two token elements holding "x" produce a
					// single key.
					if (!tokens.containsKey(innerText))
					{
						tokens.put(innerText, "");
					}
				}
			}
		}

		public virtual bool isCaseSensitive()
		{
			return caseSensitive;
		}

		public virtual void setCaseSensitive(bool isCaseSensitive)
		{
			this.caseSensitive = isCaseSensitive;
		}

		public virtual void setOccurrenceFrequencyType(ASCIISearchOccurrenceFrequencyType occurrenceFrequencyType)
		{
			// Unlike the boolean setters, the three enumeration setters reject null;
			// writeAttributes calls getXmlString on each of these fields.
			if (occurrenceFrequencyType == null)
				throw new java.lang.IllegalArgumentException(com.minonex.dim.impl.LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.null", new string[] { "occurrenceFrequencyType" }));
			this.occurrenceFrequencyType = occurrenceFrequencyType;
		}

		public virtual com.minonex.dim.ASCIISearchOccurrenceFrequencyType getOccurrenceFrequencyType()
		{
			return occurrenceFrequencyType;
		}

		public virtual void setReturnPositionType(ASCIISearchReturnPositionType returnPositionType)
		{
			if (returnPositionType == null)
				throw new java.lang.IllegalArgumentException(com.minonex.dim.impl.LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.null", new string[] { "returnPositionType" }));
			this.returnPositionType = returnPositionType;
		}

		public virtual com.minonex.dim.ASCIISearchReturnPositionType getReturnPositionType()
		{
			return returnPositionType;
		}

		public virtual void setFailureReturnType(ASCIISearchFailureReturnType failureReturnType)
		{
			if (failureReturnType == null)
				throw new java.lang.IllegalArgumentException(com.minonex.dim.impl.LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.null", new string[] { "failureReturnType" }));
			this.failureReturnType = failureReturnType;
		}

		public virtual com.minonex.dim.ASCIISearchFailureReturnType getFailureReturnType()
		{
			return failureReturnType;
		}

		public virtual bool isIgnoreCommentLines()
		{
			return ignoreCommentLines;
		}

		public virtual void setIgnoreCommentLines(bool ignoreCommentLines)
		{
			this.ignoreCommentLines = ignoreCommentLines;
		}

		public virtual void addToken(string token)
		{
			// Same rules as parseTokens: a null or blank token is rejected, a duplicate is
			// ignored, and the token is stored untrimmed.
			if (token == null || com.ms.vjsharp.lang.StringImpl.trim(token).Length == 0)
				throw new java.lang.IllegalArgumentException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.empty", new string[] { "token" }));
			if (!tokens.containsKey(token))
				tokens.put(token, "");
		}

		public virtual void removeToken(string token)
		{
			// A null token is ignored, and removing a token that is not in the set changes
			// nothing.
			if (token != null)
				tokens.remove(token);
		}

		public virtual string[] getTokens()
		{
			return getTokensInternal();
		}

		private string[] getTokensInternal()
		{
			// Copies the keys into a new array sized from size(). The order follows Hashtable key
			// enumeration, not the order in which tokens were added, and an empty set gives a
			// zero-length array. Each call builds a fresh array, so editing it does not change the
			// token set.
			int size = tokens.size();
			string[] theTokenKeys = new string[size];
			int i = 0;
			java.util.Enumeration keyEnum = tokens.keys();
			while (keyEnum.hasMoreElements())
			{
				theTokenKeys[i] = (string)keyEnum.nextElement();
				i++;
			}
			return theTokenKeys;
		}

		[JavaFlags(4)]
		[JavaThrownExceptions("1;com/minonex/dim/factory/DimWriteException;")]
		public override void writeAttributes(com.minonex.dim.factory.IDimXmlTextWriter writer)
		{
			base.writeAttributes(writer);
			// Each call passes the current value followed by the class default; true here and
			// false for ignoreCommentLines match the values initFields assigns.
			writer.writeAttributeBoolean("caseSensitive", caseSensitive, true);
			// getXmlString is called on both the field and the default. The setters reject null,
			// and parseAttribute assigns only the enumeration constants.
			writer.writeAttributeString("occurrenceFrequency", occurrenceFrequencyType.getXmlString(), com.minonex.dim.impl.DimASCIISearchTextActionImpl.DEFAULT_OCCURRENCE_FREQUENCY_TYPE_VALUE.getXmlString());
			writer.writeAttributeString("returnPosition", returnPositionType.getXmlString(), com.minonex.dim.impl.DimASCIISearchTextActionImpl.DEFAULT_RETURN_POSITION_VALUE.getXmlString());
			writer.writeAttributeString("returnIfNotFound", failureReturnType.getXmlString(), com.minonex.dim.impl.DimASCIISearchTextActionImpl.DEFAULT_FAILURE_RETURN_TYPE_VALUE.getXmlString());
			writer.writeAttributeBoolean("ignoreCommentLines", ignoreCommentLines, false);
		}

		[JavaFlags(4)]
		[JavaThrownExceptions("1;com/minonex/dim/factory/DimWriteException;")]
		public override void writeInternal(com.minonex.dim.factory.IDimXmlTextWriter writer)
		{
			base.writeInternal(writer);
			// The tokens element is written even when the set is empty. Each token becomes one
			// token child, in the order getTokensInternal returns.
			writer.writeStartElement("tokens");
			string[] tokenKeys = this.getTokensInternal();
			for (int i = 0; tokenKeys != null && i < tokenKeys.Length; i++)
			{
				writer.writeStartElement("token");
				writer.writeString(tokenKeys[i]);
				writer.writeEndElement();
			}
			writer.writeEndElement();
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		[JavaFlags(32770)]
		private void initFields()
		{
			// Sets each setting to the value of its default constant or static default, and starts
			// with an empty token set.
			caseSensitive = true;
			occurrenceFrequencyType = com.minonex.dim.impl.DimASCIISearchTextActionImpl.DEFAULT_OCCURRENCE_FREQUENCY_TYPE_VALUE;
			returnPositionType = com.minonex.dim.impl.DimASCIISearchTextActionImpl.DEFAULT_RETURN_POSITION_VALUE;
			failureReturnType = com.minonex.dim.impl.DimASCIISearchTextActionImpl.DEFAULT_FAILURE_RETURN_TYPE_VALUE;
			ignoreCommentLines = false;
			tokens = new java.util.Hashtable();
		}

		static DimASCIISearchTextActionImpl()
		{
			// Runs once before the class is first used, so these defaults are already set when any
			// constructor's initFields reads them.
			DEFAULT_OCCURRENCE_FREQUENCY_TYPE_VALUE = com.minonex.dim.ASCIISearchOccurrenceFrequencyType.LAST;
			DEFAULT_RETURN_POSITION_VALUE = com.minonex.dim.ASCIISearchReturnPositionType.START_OF_LINE;
			DEFAULT_FAILURE_RETURN_TYPE_VALUE = com.minonex.dim.ASCIISearchFailureReturnType.START_OF_FILE;
			ELEMENT_NAME = "searchText";
		}
	}
}
