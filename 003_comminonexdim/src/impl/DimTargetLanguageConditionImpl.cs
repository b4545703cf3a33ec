/*
 * Describes a condition tied to one target language. The language is not kept in a field; it lives
 * in the shared language cache as a reference from this condition, added by the constructor or
 * setLanguage, queued by id during parsing, and read back as the first referenced language.
 * languageParsed records that parsing saw a language attribute so that validateParse can insist on
 * it, and delete drops the reference.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;

namespace com.minonex.dim.impl
{
	[ComVisible(false), JavaFlags(0x20)]
	[JavaInterfaces("1;com/minonex/dim/IDimTargetLanguageCondition;")]
	public class DimTargetLanguageConditionImpl : AbstractDimCondition, IDimTargetLanguageCondition
	{
		#region Constructors

		[JavaFlags(0x4)]
		public DimTargetLanguageConditionImpl(DeveloperInstallationManifestImpl dim, AbstractDimObject parent) : base(dim, parent)
		{
			this.InitBlock();
		}

		[JavaFlags(0x4)]
		public DimTargetLanguageConditionImpl(System.String id, IDimLanguage language, DeveloperInstallationManifestImpl dim, AbstractDimObject parent) : base(id, dim, parent)
		{
			this.InitBlock();
			// Registers the given language in the language cache rather than storing it in a
			// field.
			getLanguageCache().addReference(language, (IDimTargetLanguageCondition)this);
		}

		#endregion

		#region Member Fields

		[JavaFlags(0x19)]
		public static System.String ELEMENT_NAME = "targetLanguage";
		private bool languageParsed;
		#endregion

		#region Methods

		[JavaFlags(0x4)]
		public override System.String getElementName()
		{
			return "targetLanguage";
		}

		[JavaThrownExceptions("1;com/minonex/dim/factory/DimParseException;")]
		[JavaFlags(0x4)]
		public override void parseAttribute(com.minonex.dim.factory.IDimXmlAttribute attrib)
		{
			base.parseAttribute(attrib);
			System.String attribName = attrib.getLocalName();

			if (attribName != null && StringImpl.equals(attribName, "language"))
			{
				// Only a non-blank id is accepted; the error names the fixed element name
				// targetLanguage rather than the node's own name.
				System.String languageId = attrib.getValue();

				if (languageId == null || StringImpl.length(StringImpl.trim(languageId)) == 0)
				{
					throw new com.minonex.dim.factory.DimParseException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "parseError.missingAttribute", new string[] { "targetLanguage", "language" }));
				}

				// The id is only queued with the cache here, not looked up, and the flag is then
				// set so that validateParse knows the attribute was present.
				getLanguageCache().queueLanguageReference(languageId, (IDimTargetLanguageCondition)this);
				languageParsed = true;
			}
		}

		[JavaFlags(0x4)]
		[JavaThrownExceptions("1;com/minonex/dim/factory/DimParseException;")]
		public override void validateParse(com.minonex.dim.factory.IDimXmlNode baseNode)
		{
			base.validateParse(baseNode);

			// Parsing fails when no language attribute was seen, even if the base class accepted
			// everything else.
			if (!languageParsed)
			{
				throw new com.minonex.dim.factory.DimParseException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "parseError.missingAttribute", new string[] { baseNode.getLocalName(), "language" }));
			}
		}

		public virtual IDimLanguage getLanguage()
		{
			return getLanguageInternal();
		}
		public virtual void setLanguage(IDimLanguage language)
		{
			if (language == null)
				throw new java.lang.IllegalArgumentException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.null", new System.String[] { "language" }));
			// The old reference is removed before the new one is added, so a condition changed
			// through this path refers to a single language.
			removeLanguageInternal();
			getLanguageCache().addReference(language, (IDimTargetLanguageCondition)this);
		}
		private void removeLanguageInternal()
		{
			IDimLanguage language = getLanguageInternal();
			if (language != null)
				getLanguageCache().removeReference(language, (IDimTargetLanguageCondition)this);
		}
		[JavaThrownExceptions("1;com/minonex/dim/DimException;")]
		[JavaFlags(0x4)]
		public override void delete()
		{
			// The base deletion runs first, so if it throws, the language reference stays in
			// place.
			base.delete();
			removeLanguageInternal();
		}
		private IDimLanguage getLanguageInternal()
		{
			IDimLanguage language = null;
			// Only the first referenced language is returned, and with a null or empty array the
			// result is null.
			IDimLanguage[] refs = getLanguageCache().getReferencedLanguages((IDimTargetLanguageCondition)this);
			if (refs != null && refs.Length > 0)
				language = refs[0];

			return language;
		}

		[JavaThrownExceptions("1;com/minonex/dim/factory/DimWriteException;")]
		[JavaFlags(0x4)]
		public override void writeAttributes(com.minonex.dim.factory.IDimXmlTextWriter writer)
		{
			base.writeAttributes(writer);
			IDimLanguage language = this.getLanguageInternal();
			// Writes the id of the language from getLanguageInternal under the same attribute name
			// that parseAttribute reads.
			writer.writeRequiredAttributeString("language", language.getId());
		}

		#endregion
		#region Auto-Generated Code

		[JavaFlags(0x8002), EditorBrowsable(EditorBrowsableState.Never)]
		private void InitBlock()
		{
			languageParsed = false;
		}

		#endregion
	}
}
