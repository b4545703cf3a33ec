/*
 * Models one virtual directory entry: a name, a target location, six access and logging flags, a
 * set of default document names, and owned security and application info objects. parse reads the
 * flags from attributes and reads targetLocation, applicationInfo, securityInfo and
 * defaultDocuments from child elements. It then checks name and target location before committing
 * everything through configureObject. write emits the same shape in a fixed order: attributes,
 * targetLocation, applicationInfo, the optional defaultDocuments, then securityInfo. Default
 * documents are the keys of a Hashtable, so they are unique and come back in no guaranteed order.
 */
using System;
using System.Collections;
using System.ComponentModel;

using com.minonex.dim;
using com.ms.vjsharp.lang;
using com.minonex.dim.factory;

namespace com.minonex.dim.impl
{
	public class DimIISVirtualDirectoryImpl : AbstractDimObject, IDimIISVirtualDirectory
	{
		private const bool DEFAULT_ALLOW_SCRIPT_SOURCE_ACCESS_VALUE = false;

		private const bool DEFAULT_ALLOW_READ_ACCESS_VALUE = true;

		private const bool DEFAULT_ALLOW_WRITE_ACCESS_VALUE = false;

		private const bool DEFAULT_ALLOW_DIRECTORY_BROWSING_VALUE = false;

		private const bool DEFAULT_LOG_VISITS_VALUE = true;

		private const bool DEFAULT_INDEX_THIS_RESOURCE_VALUE = true;

		private string name;

		private string targetLocation;

		/// <summary>
		/// The constructor creates this object and parse replaces it; getSecurityInfo hands out
		/// this live instance, so callers edit it in place.
		/// </summary>
		private DimIISSecurityInfoImpl securityInfo;

		/// <summary>
		/// Handled like securityInfo: created in the constructor, replaced by parse, and returned
		/// live by getApplicationInfo.
		/// </summary>
		private DimIISApplicationInfoImpl applicationInfo;

		private bool allowScriptSourceAccess;

		private bool allowReadAccess;

		private bool allowWriteAccess;

		private bool allowDirectoryBrowsing;

		private bool logVisits;

		private bool indexThisResource;

		/// <summary>
		/// Only the keys are used; each stored value is an empty string that the shown code never
		/// reads back. Keys are matched as whole strings, so a name already present is not added
		/// twice.
		/// </summary>
		private Hashtable defaultDocuments;

		public DimIISVirtualDirectoryImpl(DeveloperInstallationManifestImpl dim, AbstractDimObject parent) : this("", "", dim, parent)
		{
		}

		public DimIISVirtualDirectoryImpl(string name, string targetLocation, DeveloperInstallationManifestImpl dim, AbstractDimObject parent) : base(dim, parent)
		{
			this.InstanceConstructionHelper();
			// The literal flags are, in order: script source access false, read true, write false,
			// browsing false, log visits true, index true. parse, write and
			// InstanceConstructionHelper repeat these same defaults, so a change here has to be
			// made in all four places.
			this.configureObject(name, targetLocation, new DimIISSecurityInfoImpl(dim, this), new DimIISApplicationInfoImpl(dim, this), false, true, false, false, true, true);
		}

		private void configureObject(string name, string targetLocation, DimIISSecurityInfoImpl securityInfo, DimIISApplicationInfoImpl applicationInfo, bool allowScriptSourceAccess, bool allowReadAccess, bool allowWriteAccess, bool allowDirectoryBrowsing, bool logVisits, bool indexThisResource)
		{
			this.name = name;
			this.targetLocation = targetLocation;
			this.securityInfo = securityInfo;
			this.applicationInfo = applicationInfo;
			this.allowScriptSourceAccess = allowScriptSourceAccess;
			this.allowReadAccess = allowReadAccess;
			this.allowWriteAccess = allowWriteAccess;
			this.allowDirectoryBrowsing = allowDirectoryBrowsing;
			this.logVisits = logVisits;
			this.indexThisResource = indexThisResource;
		}

		/// <summary>
		/// Fresh security and application objects are built first so their own parse can fill them.
		/// If a later check throws, they are discarded and the current ones stay. Unknown
		/// attributes and children are skipped, and a repeated one overwrites the earlier value.
		/// </summary>
		public override void parse(IDimXmlNode node)
		{
			string name = null;
			string targetLocation = null;
			DimIISSecurityInfoImpl dimIISSecurityInfoImpl = new DimIISSecurityInfoImpl(base.getDimImpl(), this);
			DimIISApplicationInfoImpl dimIISApplicationInfoImpl = new DimIISApplicationInfoImpl(base.getDimImpl(), this);
			bool allowScriptSourceAccess = false;
			bool allowReadAccess = true;
			bool allowWriteAccess = false;
			bool allowDirectoryBrowsing = false;
			bool logVisits = true;
			bool indexThisResource = true;
			java.util.Enumeration enumerator = node.attributes();
			IDimXmlAttribute current;
			while (enumerator.hasMoreElements())
			{
				current = (IDimXmlAttribute)enumerator.nextElement();
				string localName = current.getLocalName();
				if (StringImpl.equals(localName, "name"))
				{
					name = current.getValue();
				}
				else if (StringImpl.equals(localName, "allowScriptSourceAccess"))
				{
					allowScriptSourceAccess = DimUtils.convertStringToBoolean(current.getValue());
				}
				else if (StringImpl.equals(localName, "allowReadAccess"))
				{
					allowReadAccess = DimUtils.convertStringToBoolean(current.getValue());
				}
				else if (StringImpl.equals(localName, "allowWriteAccess"))
				{
					allowWriteAccess = DimUtils.convertStringToBoolean(current.getValue());
				}
				else if (StringImpl.equals(localName, "allowDirectoryBrowsing"))
				{
					allowDirectoryBrowsing = DimUtils.convertStringToBoolean(current.getValue());
				}
				else if (StringImpl.equals(localName, "logVisits"))
				{
					logVisits = DimUtils.convertStringToBoolean(current.getValue());
				}
				else if (StringImpl.equals(localName, "indexThisResource"))
				{
					indexThisResource = DimUtils.convertStringToBoolean(current.getValue());
				}
			}
			// The enumerator variable is reused for the children once the attributes have been
			// fully read.
			enumerator = node.children();
			while (enumerator.hasMoreElements())
			{
				IDimXmlNode child = (IDimXmlNode)enumerator.nextElement();
				string childName = child.getLocalName();
				if (childName != null)
				{
					if (StringImpl.equals(childName, "targetLocation"))
					{
						targetLocation = child.getInnerText();
					}
					else if (StringImpl.equals(childName, "applicationInfo"))
					{
						dimIISApplicationInfoImpl.parse(child);
					}
					else if (StringImpl.equals(childName, "securityInfo"))
					{
						dimIISSecurityInfoImpl.parse(child);
					}
					else if (StringImpl.equals(childName, "defaultDocuments"))
					{
						// Unlike the other parts, default documents go straight into this object's
						// table. They therefore persist even if the name or targetLocation check
						// below throws, and parsing twice merges the documents rather than
						// replacing them.
						this.parseDefaultDocuments(child);
					}
				}
			}
			if (name == null || StringImpl.trim(name).Length == 0)
			{
				throw new DimParseException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "parseError.missingAttribute", new string[] { node.getLocalName(), "name" }));
			}
			// targetLocation must be a present, non-blank child element, whereas setTargetLocation
			// only rejects null.
			if (targetLocation == null || StringImpl.trim(targetLocation).Length == 0)
			{
				throw new DimParseException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "parseError.missingChild", new string[] { node.getLocalName(), "targetLocation" }));
			}
			this.configureObject(name, targetLocation, dimIISSecurityInfoImpl, dimIISApplicationInfoImpl, allowScriptSourceAccess, allowReadAccess, allowWriteAccess, allowDirectoryBrowsing, logVisits, indexThisResource);
		}

		private void parseDefaultDocuments(IDimXmlNode node)
		{
			java.util.Enumeration enumerator = node.children();
			while (enumerator.hasMoreElements())
			{
				IDimXmlNode current = (IDimXmlNode)enumerator.nextElement();
				string localName = current.getLocalName();
				// Children with another local name, or with none, are skipped.
				if (localName != null && StringImpl.equals(localName, "document"))
				{
					this.parseDocument(current);
				}
			}
		}

		/// <summary>
		/// Each name attribute must be non-blank or DimParseException is thrown. A name already in
		/// the table is dropped silently rather than reported, unlike duplicate directory names in
		/// the owning set.
		/// </summary>
		private void parseDocument(IDimXmlNode node)
		{
			java.util.Enumeration enumerator = node.attributes();
			while (enumerator.hasMoreElements())
			{
				IDimXmlAttribute current = (IDimXmlAttribute)enumerator.nextElement();
				string localName = current.getLocalName();
				if (localName != null && StringImpl.equals(localName, "name"))
				{
					string value = current.getValue();
					if (value == null || StringImpl.trim(value).Length == 0)
					{
						throw new DimParseException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "parseError.missingAttribute", new string[] { node.getLocalName(), "name" }));
					}
					if (!this.defaultDocuments.ContainsKey(value))
					{
						this.defaultDocuments.Add(value, "");
					}
				}
			}
		}

		/// <summary>
		/// changeUniqueIdentifier receives the new and old names before the field is assigned. Any
		/// exception from it or from the blank check is routed through
		/// handleAsDuplicateKeyException, so the field changes only if that call completes
		/// normally.
		/// </summary>
		public virtual void setName(string name)
		{
			try
			{
				if (name == null || StringImpl.trim(name).Length == 0)
					throw new java.lang.IllegalArgumentException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.empty", new string[] { "name" }));
				this.changeUniqueIdentifier(name, this.name, "name");
				this.name = name;
			}
			catch (Exception e)
			{
				this.handleAsDuplicateKeyException(java.lang.Throwable.wrap(e));
			}
		}

		public virtual void setTargetLocation(string targetLocation)
		{
			if (targetLocation == null)
				throw new java.lang.IllegalArgumentException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.null", new string[] { "targetLocation" }));
			this.targetLocation = targetLocation;
		}

		public virtual string getName()
		{
			return this.name;
		}

		public virtual string getTargetLocation()
		{
			return this.targetLocation;
		}

		public virtual bool isAllowScriptSourceAccess()
		{
			return this.allowScriptSourceAccess;
		}

		public virtual void setAllowScriptSourceAccess(bool allowScriptSourceAccess)
		{
			this.allowScriptSourceAccess = allowScriptSourceAccess;
		}

		public virtual bool isAllowReadAccess()
		{
			return this.allowReadAccess;
		}

		public virtual void setAllowReadAccess(bool allowReadAccess)
		{
			this.allowReadAccess = allowReadAccess;
		}

		public virtual bool isAllowWriteAccess()
		{
			return this.allowWriteAccess;
		}

		public virtual void setAllowWriteAccess(bool allowWriteAccess)
		{
			this.allowWriteAccess = allowWriteAccess;
		}

		public virtual bool isAllowDirectoryBrowsing()
		{
			return this.allowDirectoryBrowsing;
		}

		public virtual void setAllowDirectoryBrowsing(bool allowDirectoryBrowsing)
		{
			this.allowDirectoryBrowsing = allowDirectoryBrowsing;
		}

		public virtual bool isLogVisits()
		{
			return this.logVisits;
		}

		public virtual void setLogVisits(bool logVisits)
		{
			this.logVisits = logVisits;
		}

		public virtual bool isIndexThisResource()
		{
			return this.indexThisResource;
		}

		public virtual void setIndexThisResource(bool indexResource)
		{
			this.indexThisResource = indexResource;
		}

		public virtual IDimIISApplicationInfo getApplicationInfo()
		{
			return this.applicationInfo;
		}

		public virtual IDimIISSecurityInfo getSecurityInfo()
		{
			return this.securityInfo;
		}

		/// <summary>
		/// Adding a name that is already present does nothing; null or blank names are rejected.
		/// </summary>
		public virtual void addDefaultDocument(string document)
		{
			if (document == null || com.ms.vjsharp.lang.StringImpl.trim(document).Length == 0)
				throw new java.lang.IllegalArgumentException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.empty", new string[] { "document" }));
			if (!this.defaultDocuments.ContainsKey(document))
				this.defaultDocuments.Add(document, "");
		}

		/// <summary>
		/// Null names and names not in the table are ignored.
		/// </summary>
		public virtual void removeDefaultDocument(string document)
		{
			if (document != null)
				this.defaultDocuments.Remove(document);
		}

		public virtual string[] getDefaultDocuments()
		{
			return getDefaultDocumentsInternal();
		}

		/// <summary>
		/// Copies the table keys into a new array sized from Count, in the table's enumeration
		/// order rather than insertion order. For example, after adding a.htm and b.htm the array
		/// has length 2 in either order. Each call builds a new array, so changing it leaves the
		/// table untouched.
		/// </summary>
		private string[] getDefaultDocumentsInternal()
		{
			int count = this.defaultDocuments.Count;
			string[] documents = new string[count];
			int index = 0;
			IEnumerator enumerator = this.defaultDocuments.Keys.GetEnumerator();
			while (enumerator.MoveNext())
			{
				string current = (string)enumerator.Current;
				documents[index] = current;
				index++;
			}
			return documents;
		}

		/// <summary>
		/// Each flag is passed with the same default that parse assumes when the attribute is
		/// absent. parse accepts children in any order, but this method always writes them in this
		/// order.
		/// </summary>
		public override void write(IDimXmlTextWriter writer)
		{
			writer.writeRequiredAttributeString("name", this.name);
			writer.writeAttributeBoolean("allowScriptSourceAccess", this.allowScriptSourceAccess, false);
			writer.writeAttributeBoolean("allowReadAccess", this.allowReadAccess, true);
			writer.writeAttributeBoolean("allowWriteAccess", this.allowWriteAccess, false);
			writer.writeAttributeBoolean("allowDirectoryBrowsing", this.allowDirectoryBrowsing, false);
			writer.writeAttributeBoolean("logVisits", this.logVisits, true);
			writer.writeAttributeBoolean("indexThisResource", this.indexThisResource, true);
			writer.writeStartElement("targetLocation");
			writer.writeString(this.targetLocation);
			writer.writeEndElement();
			writer.writeStartElement("applicationInfo");
			this.applicationInfo.write(writer);
			writer.writeEndElement();
			// The defaultDocuments element is omitted when the table is empty; reading that output
			// back also leaves the table empty.
			if (this.defaultDocuments.Count != 0)
			{
				writer.writeStartElement("defaultDocuments");
				string[] defaultDocumentsInternal = this.getDefaultDocumentsInternal();
				for (int i = 0; defaultDocumentsInternal != null && i < defaultDocumentsInternal.Length; i++)
				{
					writer.writeStartElement("document");
					writer.writeRequiredAttributeString("name", defaultDocumentsInternal[i]);
					writer.writeEndElement();
				}
				writer.writeEndElement();
			}
			writer.writeStartElement("securityInfo");
			this.securityInfo.write(writer);
			writer.writeEndElement();
		}

		/// <summary>
		/// Sets the flag defaults and creates the defaultDocuments table. It must run before
		/// configureObject or parse, because parseDocument and addDefaultDocument write into that
		/// table.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		private void InstanceConstructionHelper()
		{
			this.allowScriptSourceAccess = false;
			this.allowReadAccess = true;
			this.allowWriteAccess = false;
			this.allowDirectoryBrowsing = false;
			this.logVisits = true;
			this.indexThisResource = true;
			this.defaultDocuments = new Hashtable();
		}
	}
}
