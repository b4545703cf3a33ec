/*
 * Models a configuration set identified by a uuid, with an optional display name, one condition
 * set and lists of supported languages and platforms. Parsing does not resolve those links
 * directly: condition set, language and platform ids are queued in their caches with this set as
 * referrer, and the uuid is registered in validateParse. Afterwards every link is read back from
 * those caches rather than from fields, so the getters, setters, delete and the writers all go
 * through getConditionSetCache, getLanguageCache and getPlatformCache. Writing emits the same
 * attributes and child elements that parsing reads.
 */
using System;
using com.minonex.dim;
using com.minonex.dim.util;
using com.minonex.dim.factory;
using System.Runtime.InteropServices;

namespace com.minonex.dim.impl
{
[ComVisible(false)]
public abstract class AbstractDimConfigurationSet:
		AbstractExtensibleDimObject, IDimConfigurationSet
{
	private static string DEFAULT_CONFIGURATION_SET_NAME_VALUE = DimConstants.CONFIGURATION_SET_NAME_DEFAULT_VALUE;
	private string uuid;
	/// <summary>
	/// The field initializer and both constructors set the name to the DimConstants default, which
	/// writeAttributes also passes as the default for configurationSetName.
	/// </summary>
	private string configSetName = DEFAULT_CONFIGURATION_SET_NAME_VALUE;
	
	public AbstractDimConfigurationSet(DeveloperInstallationManifestImpl dim, AbstractDimObject parent): base(dim, parent)
	
	{
		this.configSetName = DEFAULT_CONFIGURATION_SET_NAME_VALUE;
		// Stays empty until parsing or setUuid supplies a value; validateParse hands whatever is
		// here to registerParsedUuid.
		this.uuid = "";
	}
	
	public AbstractDimConfigurationSet(string uuid, DeveloperInstallationManifestImpl dim, AbstractDimObject parent): base(dim, parent)
	
	{
		this.configSetName = DEFAULT_CONFIGURATION_SET_NAME_VALUE;
		this.uuid = uuid;
	}
	
	public override void parseAttribute(IDimXmlAttribute attrib)
	{
		string localName = attrib.getLocalName();
		if (localName.Equals("uuid"))
		{
			this.uuid = attrib.getValue();
		}
		else if (localName.Equals("configurationSetName"))
		{
			this.configSetName = attrib.getValue();
		}
		else if (localName.Equals("conditionSet"))
		{
			// A present but blank conditionSet attribute is an error, reported under this
			// element's name. A valid id is only queued here and is matched to a condition set
			// later by the cache.
			string text = attrib.getValue();
			if (text == null || text.Trim().Length == 0)
			{
				throw new DimParseException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "parseError.missingAttribute", new string[]
				{
					this.getElementName(),
					"conditionSet"
				}));
			}
			this.getConditionSetCache().queueConditionSetReference(text, this);
		}
	}
	
	public override void parseChildNode(IDimXmlNode node)
	{
		string localName = node.getLocalName();
		// Child elements with a null local name, or with any name other than supportedLanguages
		// and supportedPlatforms, are skipped.
		if (localName != null)
		{
			if (localName.Equals("supportedLanguages"))
			{
				this.parseSupportedLanguages(node);
				return;
			}
			if (localName.Equals("supportedPlatforms"))
			{
				this.parseSupportedPlatforms(node);
			}
		}
	}
	
	private void parseSupportedLanguages(IDimXmlNode node)
	{
		DimLanguageCache languageCache = this.getLanguageCache();
		// Only direct language children are read and other children are ignored. Each language
		// child is handled on its own, so duplicate refs are all queued.
		java.util.Enumeration enumerator = node.children();
		while (enumerator.hasMoreElements())
		{
			IDimXmlNode childNode = (IDimXmlNode)enumerator.nextElement();
			string localName = childNode.getLocalName();
			if (localName != null && localName.Equals("language"))
			{
				this.parseSupportedLanguage(childNode, languageCache);
			}
		}
	}
	
	private void parseSupportedLanguage(IDimXmlNode node, DimLanguageCache languageCache)
	{
		java.util.Enumeration enumerator = node.attributes();
		while (enumerator.hasMoreElements())
		{
			IDimXmlAttribute attribute = (IDimXmlAttribute)enumerator.nextElement();
			string localName = attribute.getLocalName();
			// Every ref attribute on the element is queued, and a blank one throws
			// DimParseException naming the element and ref. Attributes with other names are
			// ignored.
			if (localName != null && localName.Equals("ref"))
			{
				string localRef = attribute.getValue();
				if (localRef == null || localRef.Trim().Length == 0)
				{
					throw new DimParseException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "parseError.missingAttribute", new string[]
					{
						node.getLocalName(),
						"ref"
					}));
				}
				languageCache.queueLanguageReference(localRef, this);
			}
		}
	}
	
	private void parseSupportedPlatforms(IDimXmlNode node)
	{
		DimPlatformCache platformCache = this.getPlatformCache();
		java.util.Enumeration enumerator = node.children();
		while (enumerator.hasMoreElements())
		{
			IDimXmlNode childNode = (IDimXmlNode)enumerator.nextElement();
			string localName = childNode.getLocalName();
			// Mirrors the language parsing: only platform children with a non-blank ref are queued
			// in the platform cache.
			if (localName != null && localName.Equals("platform"))
			{
				this.parseSupportedPlatform(childNode, platformCache);
			}
		}
	}
	
	private void parseSupportedPlatform(IDimXmlNode node, DimPlatformCache platformCache)
	{
		java.util.Enumeration enumerator = node.attributes();
		while (enumerator.hasMoreElements())
		{
			IDimXmlAttribute attribute = (IDimXmlAttribute)enumerator.nextElement();
			string localName = attribute.getLocalName();
			if (localName != null && localName.Equals("ref"))
			{
				string localRef = attribute.getValue();
				if (localRef == null || localRef.Trim().Length == 0)
				{
					throw new DimParseException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "parseError.missingAttribute", new string[]
					{
						node.getLocalName(),
						"ref"
					}));
				}
				platformCache.queuePlatformReference(localRef, this);
			}
		}
	}
	
	public override void delete()
	
	{
		// The base deletion runs first. Then the uuid is released and every language, platform and
		// condition set reference held by this set is dropped from its cache.
		base.delete();
		this.getUuidCache().removeUuid(this.uuid);
		IDimLanguage[] supportedLanguagesInternal = this.getSupportedLanguagesInternal();
		// The loop walks the array fetched before any removal, not a live view of the cache.
		for (int i = 0; i < supportedLanguagesInternal.Length; i++)
		{
			this.removeSupportedLanguageInternal(supportedLanguagesInternal[i]);
		}
		IDimPlatform[] supportedPlatformsInternal = this.getSupportedPlatformsInternal();
		for (int j = 0; j < supportedPlatformsInternal.Length; j++)
		{
			this.removeSupportedPlatformInternal(supportedPlatformsInternal[j]);
		}
		this.removeConditionSetInternal();
	}
	
	public virtual string getUuid()
	{
		return this.uuid;
	}
	
	public virtual string getConfigurationSetName()
	{
		return this.configSetName;
	}
	
	public virtual void setConfigurationSetName(string configSetName)
	{
		this.configSetName = configSetName;
	}
	
	private IDimConditionSet getConditionSetInternal()
	{
		IDimConditionSet result = null;
		IDimConditionSet[] referencedConditionSets = this.getConditionSetCache().getReferencedConditionSets(this);
		// Only the first referenced condition set counts. A null or empty result gives null, which
		// the writer treats as having no conditionSet attribute.
		if (referencedConditionSets != null && referencedConditionSets.Length > 0)
		{
			result = referencedConditionSets[0];
		}
		return result;
	}
	
	private void removeConditionSetInternal()
	{
		IDimConditionSet conditionSetInternal = this.getConditionSetInternal();
		if (conditionSetInternal != null)
		{
			this.getConditionSetCache().removeReference(conditionSetInternal, this);
		}
	}
	
	private IDimLanguage[] getSupportedLanguagesInternal()
	{
		return this.getLanguageCache().getReferencedLanguages(this);
	}
	
	private void removeSupportedLanguageInternal(IDimLanguage language)
	{
		this.getLanguageCache().removeReference(language, this);
	}
	
	private IDimPlatform[] getSupportedPlatformsInternal()
	{
		return this.getPlatformCache().getReferencedPlatforms(this);
	}
	
	private void removeSupportedPlatformInternal(IDimPlatform platform)
	{
		this.getPlatformCache().removeReference(platform, this);
	}
	
	public override void validateParse(IDimXmlNode baseNode)
	{
		// The uuid may still be the empty string if no uuid attribute was parsed.
		this.registerParsedUuid(this.uuid, baseNode);
	}
	
	public virtual void setUuid(string uuid)
	{
		try
		{
			// Any exception from changeUuid is wrapped and given to handleAsDuplicateKeyException.
			this.setUuidInternal(uuid);
		}
		catch (System.Exception e)
		{
			this.handleAsDuplicateKeyException(java.lang.Throwable.wrap(e));
		}
	}
	
	private void setUuidInternal(string uuid)
	{
		// The old value is passed along with the new one, and the field is replaced only after
		// changeUuid returns.
		this.changeUuid(uuid, this.uuid);
		this.uuid = uuid;
	}
	
	public virtual void setConditionSet(IDimConditionSet conditionSet)
	{
		if (conditionSet == null)
		{
			throw new java.lang.IllegalArgumentException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.null", new string[] { "conditionSet" }));
		}
		// Drops the current reference before adding, so setting a second condition set replaces
		// the first rather than sitting beside it.
		this.removeConditionSetInternal();
		this.getConditionSetCache().addReference(conditionSet, this);
	}
	
	public virtual IDimConditionSet getConditionSet()
	{
		return this.getConditionSetInternal();
	}
	
	public virtual void removeConditionSet()
	{
		this.removeConditionSetInternal();
	}
	
	public virtual void addSupportedLanguage(IDimLanguage language)
	{
		if (language == null)
		{
			throw new java.lang.IllegalArgumentException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.null", new string[] { "language" }));
		}
		this.getLanguageCache().addReference(language, this);
	}
	
	public virtual IDimLanguage[] getSupportedLanguages()
	{
		return this.getSupportedLanguagesInternal();
	}
	
	public virtual void removeSupportedLanguage(IDimLanguage language)
	{
		this.removeSupportedLanguageInternal(language);
	}
	
	public virtual void removeAllSupportedLanguages()
	{
		// Takes one snapshot array and removes each entry in turn; with no languages the loop does
		// nothing.
		IDimLanguage[] languages = this.getSupportedLanguagesInternal();
		for (int i = 0; i < languages.Length; i++)
		{
			this.removeSupportedLanguageInternal(languages[i]);
		}
	}
	
	public virtual void addSupportedPlatform(IDimPlatform platform)
	{
		if (platform == null)
		{
			throw new java.lang.IllegalArgumentException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.null", new string[] { "platform" }));
		}
		this.getPlatformCache().addReference(platform, this);
	}
	
	public virtual IDimPlatform[] getSupportedPlatforms()
	{
		return this.getSupportedPlatformsInternal();
	}
	
	public virtual void removeSupportedPlatform(IDimPlatform platform)
	{
		this.removeSupportedPlatformInternal(platform);
	}
	
	public virtual void removeAllSupportedPlatforms()
	{
		IDimPlatform[] platforms = this.getSupportedPlatformsInternal();
		for (int i = 0; i < platforms.Length; i++)
		{
			this.removeSupportedPlatformInternal(platforms[i]);
		}
	}
	
	public override void writeAttributes(IDimXmlTextWriter writer)
	
	{
		writer.writeRequiredAttributeString("uuid", this.uuid);
		writer.writeAttributeString("configurationSetName", this.configSetName, AbstractDimConfigurationSet.DEFAULT_CONFIGURATION_SET_NAME_VALUE);
		IDimConditionSet conditionSetInternal = this.getConditionSetInternal();
		if (conditionSetInternal != null)
		{
			// conditionSet is written only when a condition set is referenced, using its id so
			// that parsing can queue the same reference again.
			writer.writeRequiredAttributeString("conditionSet", conditionSetInternal.getId());
		}
	}
	
	public override void writeInternal(IDimXmlTextWriter writer)
	
	{
		IDimLanguage[] supportedLanguagesInternal = this.getSupportedLanguagesInternal();
		// A wrapper element is written only for a non-empty list. For two languages with ids a and
		// b, this gives one supportedLanguages element holding two language elements with ref a
		// and ref b, the form parseSupportedLanguages reads.
		if (supportedLanguagesInternal.Length > 0)
		{
			writer.writeStartElement("supportedLanguages");
			for (int i = 0; i < supportedLanguagesInternal.Length; i++)
			{
				writer.writeStartElement("language");
				writer.writeRequiredAttributeString("ref", supportedLanguagesInternal[i].getId());
				writer.writeEndElement();
			}
			writer.writeEndElement();
		}
		IDimPlatform[] supportedPlatformsInternal = this.getSupportedPlatformsInternal();
		// Platforms follow the same rule, written after the languages inside a supportedPlatforms
		// wrapper.
		if (supportedPlatformsInternal.Length > 0)
		{
			writer.writeStartElement("supportedPlatforms");
			for (int j = 0; j < supportedPlatformsInternal.Length; j++)
			{
				writer.writeStartElement("platform");
				writer.writeRequiredAttributeString("ref", supportedPlatformsInternal[j].getId());
				writer.writeEndElement();
			}
			writer.writeEndElement();
		}
	}
}
}
