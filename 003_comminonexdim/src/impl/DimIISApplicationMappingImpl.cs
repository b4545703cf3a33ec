/*
 * Models one IIS application extension mapping: an extension, an executable path, script-engine
 * and file-check flags, session and script time-outs, and a set of allowed verbs. Constructors set
 * defaults through __initialize__ and configureObject, and the shorter one passes empty strings
 * for extension and path. parse reads a mapping element's attributes and its exePath and verbs
 * children, rejects a blank extension or path, then commits the values in one configureObject
 * call. write emits the same attribute and element names parse reads. The extension is the key
 * DimIISApplicationInfoImpl's cache stores mappings under, so setExtension goes through
 * changeUniqueIdentifier.
 */
using System;
using System.Runtime.InteropServices;
using com.minonex.dim;
using com.minonex.dim.factory;
using com.minonex.dim.impl;
using com.minonex.dim.util;
using com.minonex.dim.i18n;

namespace com.minonex.dim.impl
{
	/// <summary>This represents an IIS application extension mapping.</summary>
	[ComVisible(false)]
	public class DimIISApplicationMappingImpl : AbstractDimObject, IDimIISApplicationMapping
	{
		/// <summary>
		/// Default is script engine value.
		/// </summary>
		private const bool DEFAULT_IS_SCRIPT_ENGINE_VALUE = true;
		
		/// <summary>
		/// Default is check file exists value.
		/// </summary>
		private const bool DEFAULT_CHECK_FILE_EXISTS_VALUE = true;
		
		/// <summary>
		/// Default session time-out length value.
		/// </summary>
		private const int DEFAULT_SESSION_TIME_OUT_LENGTH_VALUE = 20;
		
		/// <summary>
		/// Default APS script time-out length value.
		/// </summary>
		private const int DEFAULT_APS_SCRIPT_TIME_OUT_LENGTH_VALUE = 90;
		
		/// <summary>
		/// Default allow all verbs value.
		/// </summary>
		private const bool DEFAULT_ALLOW_ALL_VERBS_VALUE = true;
		
		/// <summary>
		/// Constructs an uninitialized IIS application extension mapping.
		/// </summary>
		///
		/// <param name="dim">The associated <code>DimImpl</code> object.</param>
		public DimIISApplicationMappingImpl(DeveloperInstallationManifestImpl dim, AbstractDimObject parent) : this("", "", dim, parent)
		{
		}
		
		
		/// <summary>
		/// Constructs an IIS application extension mapping.
		/// </summary>
		///
		/// <param name="extension">The extension string.</param>
		/// <param name="exePath">The executable path.</param>
		public DimIISApplicationMappingImpl(String extension, String exePath, DeveloperInstallationManifestImpl dim, AbstractDimObject parent) : base(dim, parent)
		{
			// __initialize__ must run first because it creates the verbs table, which
			// configureObject never touches.
			this.__initialize__();
            this.configureObject(extension, exePath, DEFAULT_IS_SCRIPT_ENGINE_VALUE, DEFAULT_CHECK_FILE_EXISTS_VALUE, DEFAULT_SESSION_TIME_OUT_LENGTH_VALUE, DEFAULT_APS_SCRIPT_TIME_OUT_LENGTH_VALUE, DEFAULT_ALLOW_ALL_VERBS_VALUE);
		}
		
		
		/// <summary>
		/// Sets the seven scalar fields in one place; the verb table is left as it is.
		/// </summary>
		private void  configureObject(String extension, String exePath, bool isScriptEngine, bool checkFileExists, int sessionTimeOutLength, int apsScriptTimeOutLength, bool allowAllVerbs)
		{
			this.extension = extension;
			this.exePath = exePath;
			this.scriptEngine = isScriptEngine;
			this.checkFileExists = checkFileExists;
			this.sessionTimeOutLength = sessionTimeOutLength;
			this.apsScriptTimeOutLength = apsScriptTimeOutLength;
			this.allowAllVerbs = allowAllVerbs;
		}
		
		
		/// <summary>
		/// Attributes and children are gathered into locals that start at the defaults, and are
		/// applied only after both required values are known to be present. Unrecognised attribute
		/// and child names are skipped, and when a name repeats the last one read wins.
		/// </summary>
		public override void  parse(IDimXmlNode node)
		{
			// Null rather than the constructor's empty string, so an element lacking the attribute
			// or child fails the checks at the end.
			String extension = null;
			String exePath = null;
			bool scriptEngine = DEFAULT_IS_SCRIPT_ENGINE_VALUE;
			bool checkFileExists = DEFAULT_CHECK_FILE_EXISTS_VALUE;
			int sessionTimeOutLength = DEFAULT_SESSION_TIME_OUT_LENGTH_VALUE;
			int apsScriptTimeOutLength = DEFAULT_APS_SCRIPT_TIME_OUT_LENGTH_VALUE;
			java.util.Enumeration attrEnum = node.attributes();
			while (attrEnum.hasMoreElements())
			{
				IDimXmlAttribute attribute = (IDimXmlAttribute) attrEnum.nextElement();
				String name = attribute.getLocalName();
				if (name.Equals("extension"))
					extension = attribute.getValue();
				else if (name.Equals("scriptEngine"))
					scriptEngine = DimUtils.convertStringToBoolean(attribute.getValue());
				else if (name.Equals("checkFileExists"))
					checkFileExists = DimUtils.convertStringToBoolean(attribute.getValue());
				else if (name.Equals("sessionTimeOut"))
					sessionTimeOutLength = parseInteger(name, attribute.getValue());
				else if (name.Equals("APSScriptTimeOut"))
					apsScriptTimeOutLength = parseInteger(name, attribute.getValue());
			}
			java.util.Enumeration nodeEnum = node.children();
			while (nodeEnum.hasMoreElements())
			{
				IDimXmlNode child = (IDimXmlNode) nodeEnum.nextElement();
				String nodeName = child.getLocalName();
				if (nodeName == null)
					continue;
				// The path comes from the child element's inner text, not an attribute, matching
				// how write emits it.
				if (nodeName.Equals("exePath"))
					exePath = child.getInnerText();
				else if (nodeName.Equals("verbs"))
				{
					// Unlike the other settings, allowAllVerbs and the verb names go straight onto
					// the instance here rather than into locals; configureObject later receives
					// the field's own value back.
					java.util.Enumeration verbsAttrEnum = child.attributes();
					while (verbsAttrEnum.hasMoreElements())
					{
						IDimXmlAttribute attribute = (IDimXmlAttribute) verbsAttrEnum.nextElement();
						if (attribute.getLocalName().Equals("allowAllVerbs"))
							this.allowAllVerbs = DimUtils.convertStringToBoolean(attribute.getValue());
					}
					this.parseVerbs(child);
				}
			}
			// Both checks trim, so a value of only spaces counts as missing, yet the untrimmed
			// value is what gets stored.
			if (extension == null || extension.Trim().Length == 0)
				throw new DimParseException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "parseError.missingAttribute", new String[]{node.getLocalName(), "extension"}));
			if (exePath == null || exePath.Trim().Length == 0)
				throw new DimParseException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "parseError.missingChild", new String[]{node.getLocalName(), "exePath"}));
			this.configureObject(extension, exePath, scriptEngine, checkFileExists, sessionTimeOutLength, apsScriptTimeOutLength, this.allowAllVerbs);
		}
		
		/// <summary>
		/// Turns a conversion failure into a DimParseException naming the attribute, e.g.
		/// sessionTimeOut="abc" yields parseError.invalidIntegerValue with {"sessionTimeOut",
		/// "abc"}. Any integer the converter accepts, negatives included, is returned unchanged.
		/// </summary>
		private static int parseInteger(String name, String value)
		{
			try
			{
				return DimUtils.convertStringToInteger(value);
			}
			catch (java.lang.NumberFormatException)
			{
				throw new DimParseException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "parseError.invalidIntegerValue", new String[]{name, value}));
			}
		}
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
		public virtual void  setExtension(String extension)
		{
			// The argument check sits inside the try, so its exception is also wrapped and passed
			// to handleAsDuplicateKeyException rather than propagating directly.
			try
			{
				if (extension == null || extension.Trim().Length == 0)
					throw new java.lang.IllegalArgumentException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.empty", new String[]{"extension"}));
				// Receives the new and old extension under the key name "extension", the same name
				// ApplicationMappingCache reports; the field is assigned only after this returns,
				// so a throw leaves the old extension in place.
				changeUniqueIdentifier(extension, this.extension, "extension");
				this.extension = extension;
			}
			catch (System.Exception e)
			{
				handleAsDuplicateKeyException(java.lang.Throwable.wrap(e));
			}
		}
		
		public virtual void  setExecutablePath(String exePath)
		{
			// A path of only spaces is rejected, but an accepted value is stored untrimmed.
			if (exePath == null || exePath.Trim().Length == 0)
				throw new java.lang.IllegalArgumentException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.empty", new String[]{"exePath"}));
			this.exePath = exePath;
		}
		
		public virtual void  setSessionTimeOutLength(int sessionTimeOutLength)
		{
			// Zero is allowed; only negative lengths are rejected.
			if (sessionTimeOutLength < 0)
				throw new java.lang.IllegalArgumentException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.negativeValue", new String[]{"sessionTimeOutLength"}));
			this.sessionTimeOutLength = sessionTimeOutLength;
		}
		
		public virtual void  setAPSScriptTimeOutLength(int apsScriptTimeOutLength)
		{
			// Same rule as the session time-out: zero passes, negatives throw.
			if (apsScriptTimeOutLength < 0)
				throw new java.lang.IllegalArgumentException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.negativeValue", new String[]{"apsScriptTimeOutLength"}));
			this.apsScriptTimeOutLength = apsScriptTimeOutLength;
		}
		
		/// <summary>
		/// Only children named verb are read; anything else inside the verbs element is ignored.
		/// </summary>
		private void  parseVerbs(IDimXmlNode node)
		{
			java.util.Enumeration nodeEnum = node.children();
			while (nodeEnum.hasMoreElements())
			{
				IDimXmlNode child = (IDimXmlNode) nodeEnum.nextElement();
				String nodeName = child.getLocalName();
				if (nodeName != null && nodeName.Equals("verb"))
					this.parseVerb(child);
			}
		}
		
		
		/// <summary>
		/// Each verb element contributes at most its name attribute; a present but blank name is a
		/// parse error, while a verb with no name attribute at all adds nothing.
		/// </summary>
		private void  parseVerb(IDimXmlNode node)
		{
			java.util.Enumeration attrEnum = node.attributes();
			while (attrEnum.hasMoreElements())
			{
				IDimXmlAttribute attribute = (IDimXmlAttribute) attrEnum.nextElement();
				String name = attribute.getLocalName();
				String value;
				
				if (name != null && name.Equals("name"))
				{
					value = attribute.getValue();
					
					if (value == null || value.Trim().Length == 0)
					{
						throw new DimParseException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "parseError.missingAttribute", new String[]{node.getLocalName(), "name"}));
					}
					else
					{
						// Verbs are Hashtable keys mapped to an empty string, so repeats collapse;
						// matching is by exact string, so GET and get are separate entries.
						if (!verbs.containsKey(value))
							verbs.put(value, "");
					}
				}
			}
		}
		
		
		/// <summary>
		/// Accessor method for the extension.
		/// </summary>
		///
		/// <returns>Returns the extension.</returns>
		virtual public String getExtension()
		{
			return extension;
		}
		
		/// <summary>
		/// Accessor method for the executable path.
		/// 
		/// </summary>
		/// <returns>Returns the executablePath.
		/// </returns>
		virtual public String getExecutablePath()
		{
			return exePath;
		}
		
		
		/// <summary>
		/// Accessor method for the "check file exists" flag.
		/// </summary>
		///
		/// <returns>Returns the checkFileExists.</returns>
		virtual public bool isCheckFileExists()
		{
			return checkFileExists;
		}
		
		
		/// <summary>
		/// Mutator method for the "check file exists" flag.
		/// </summary>
		///
		/// <param name="checkFileExists">The checkFileExists to set.</param>
		virtual public void  setCheckFileExists(bool checkFileExists)
		{
			this.checkFileExists = checkFileExists;
		}
		
		
		/// <summary>
		/// Accessor method for the "is script engine" flag.
		/// </summary>
		///
		/// <returns>Returns the isScriptEngine.</returns>
		virtual public bool isScriptEngine()
		{
			return scriptEngine;
		}
		
		
		/// <summary>
		/// Mutator method for the "is script engine" flag.
		/// </summary>
		///
		/// <param name="isScriptEngine">The isScriptEngine to set.</param>
		virtual public void  setScriptEngine(bool isScriptEngine)
		{
			this.scriptEngine = isScriptEngine;
		}
		
		
		/// <summary>
		/// Accessor method for the session time-out length.
		/// </summary>
		///
		/// <returns>Returns the sessionTimeOutLength.</returns>
		virtual public int getSessionTimeOutLength()
		{
			return sessionTimeOutLength;
		}
		
		
		/// <summary>
		/// Accessor method for the APS script time-out length.
		/// </summary>
		///
		/// <returns>Returns the apsScriptTimeOutLength.</returns>
		virtual public int getAPSScriptTimeOutLength()
		{
			return apsScriptTimeOutLength;
		}
		
		
		/// <summary>
		/// Accessor method for the "allow all verbs" flag.
		/// </summary>
		///
		/// <returns>Returns the allowAllVerbs.</returns>
		virtual public bool isAllowAllVerbs()
		{
			return allowAllVerbs;
		}
		
		
		/// <summary>
		/// Mutator method for the "allow all verbs" flag.
		/// </summary>
		///
		/// <param name="allowAllVerbs">The allowAllVerbs to set.</param>
		virtual public void  setAllowAllVerbs(bool allowAllVerbs)
		{
			this.allowAllVerbs = allowAllVerbs;
		}
		
		
		/// <summary>
		/// Same rule as parseVerb: blank is rejected, duplicates are ignored, and the value is
		/// stored as given, so " GET " keeps its spaces.
		/// </summary>
		public virtual void addVerb(string verb)
		{
			if (verb == null || com.ms.vjsharp.lang.StringImpl.trim(verb).Length == 0)
				throw new java.lang.IllegalArgumentException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.empty", new string[] { "verb" }));
			if (!verbs.containsKey(verb))
				verbs.put(verb, "");
		}

		/// <summary>
		/// A null verb or one not in the table leaves the table unchanged.
		/// </summary>
		public virtual void removeVerb(string verb)
		{
			if (verb != null)
				verbs.remove(verb);
		}

		public virtual string[] getVerbs()
		{
			return getVerbsInternal();
		}

		/// <summary>
		/// Copies the keys into a fresh array sized from size(), so callers cannot alter the table
		/// through it; order follows Hashtable enumeration, not insertion order.
		/// </summary>
		private String[] getVerbsInternal()
		{
			String[] result = new String[verbs.size()];
			int ctr = 0;
			
			java.util.Enumeration keys = verbs.keys();
			while (keys.hasMoreElements())
				result[ctr++] = (String) keys.nextElement();
			
			return result;
		}
		
		
		/// <summary>
		/// Optional attributes are passed with their defaults beside the current value, while
		/// extension, exePath and the verbs element are written unconditionally.
		/// </summary>
		public override void  write(IDimXmlTextWriter writer)
		{
			writer.writeRequiredAttributeString("extension", extension);
			writer.writeAttributeBoolean("scriptEngine", scriptEngine, DEFAULT_IS_SCRIPT_ENGINE_VALUE);
			writer.writeAttributeBoolean("checkFileExists", checkFileExists, DEFAULT_CHECK_FILE_EXISTS_VALUE);
			writer.writeAttributeInteger("sessionTimeOut", sessionTimeOutLength, DEFAULT_SESSION_TIME_OUT_LENGTH_VALUE);
			writer.writeAttributeInteger("APSScriptTimeOut", apsScriptTimeOutLength, DEFAULT_APS_SCRIPT_TIME_OUT_LENGTH_VALUE);
			writer.writeStartElement("exePath");
			writer.writeString(exePath);
			writer.writeEndElement();
			
			this.writeVerbs(writer, verbs);
		}
		
		
		/// <summary>
		/// The verbs element and its allowAllVerbs attribute are written even when the table is
		/// empty, so parse always finds them when reading the output back.
		/// </summary>
		private void  writeVerbs(IDimXmlTextWriter writer, java.util.Hashtable verbs)
		{
			writer.writeStartElement("verbs");
			writer.writeRequiredAttributeBoolean("allowAllVerbs", allowAllVerbs);
			java.util.Enumeration keys = verbs.keys();
			while (keys.hasMoreElements())
			{
				String name = (String) keys.nextElement();
				writer.writeStartElement("verb");
				writer.writeRequiredAttributeString("name", name);
				writer.writeEndElement();
			}
			writer.writeEndElement();
		}
		private void  __initialize__()
		{
			scriptEngine = DEFAULT_IS_SCRIPT_ENGINE_VALUE;
			checkFileExists = DEFAULT_CHECK_FILE_EXISTS_VALUE;
			sessionTimeOutLength = DEFAULT_SESSION_TIME_OUT_LENGTH_VALUE;
			apsScriptTimeOutLength = DEFAULT_APS_SCRIPT_TIME_OUT_LENGTH_VALUE;
			allowAllVerbs = DEFAULT_ALLOW_ALL_VERBS_VALUE;
			// The only collection field; addVerb, parseVerb and the write methods all rely on it
			// existing from construction onward.
			verbs = new java.util.Hashtable();
		}
		/// <summary>
		/// Key the owning application-info cache indexes this mapping by; changing it through
		/// setExtension keeps that cache informed via changeUniqueIdentifier.
		/// </summary>
		private String extension;
		private String exePath;
		private bool scriptEngine;
		private bool checkFileExists;
		private int sessionTimeOutLength;
		private int apsScriptTimeOutLength;
		private bool allowAllVerbs;
		private java.util.Hashtable verbs;
	}
}
