/*
 * Describes a user account element. Password, full name and the disabled and password-change flags
 * are attributes, while group membership, home directory and logon script are child elements. The
 * base class drives parsing and writing: parseAttribute and parseChildNode pick out this class's
 * items after the base has handled its own, and writeAttributes and writeInternal write them back.
 * Group names are kept as keys of a Hashtable used as a set, filled by parseGroup and addGroup and
 * read back as an array by getGroupsInternal.
 */
using System;
using com.ms.vjsharp.cor;
namespace com.minonex.dim.impl
{
	
	using DimParseException = com.minonex.dim.factory.DimParseException;
	using DimWriteException = com.minonex.dim.factory.DimWriteException;
	using IDimXmlAttribute = com.minonex.dim.factory.IDimXmlAttribute;
	using IDimXmlNode = com.minonex.dim.factory.IDimXmlNode;
	using IDimXmlTextWriter = com.minonex.dim.factory.IDimXmlTextWriter;
	
	[System.Runtime.InteropServices.ComVisible(false),JavaInterfaces("1;com/minonex/dim/IDimUserAccount;"),JavaFlags(0x20)]
	public class DimUserAccountImpl : AbstractDimSystemAccount, IDimUserAccount
	{
        /// <summary>
        /// The string defaults have no initializer, so they are null, and initialize gives the
        /// matching fields null.
        /// </summary>
        [JavaFlags(26)]
		private static System.String DEFAULT_PASSWORD_VALUE;
		private const bool DEFAULT_DISABLED_VALUE = false;
		private const bool DEFAULT_PASSWORD_CHANGE_REQUIRED_VALUE = false;
        [JavaFlags(26)]
		private static System.String DEFAULT_MEMBER_OF_VALUE;
        [JavaFlags(26)]
		private static System.String DEFAULT_FULL_NAME_VALUE;
        [JavaFlags(26)]
		private static System.String DEFAULT_HOME_DIRECTORY_VALUE;
        [JavaFlags(26)]
		private static System.String DEFAULT_LOGON_SCRIPT_VALUE;
		
		private System.String password;
		private bool disabled;
		private bool passwordChangeRequired;
		private System.String memberOf;
		private System.String fullName;
		private System.String homeDirectory;
		private System.String logonScript;
		/// <summary>
		/// Group names are stored as keys; the empty-string values carry nothing, so a repeated
		/// name stays one entry.
		/// </summary>
		private java.util.Hashtable groups;
		
        [JavaFlags(4)]
		public DimUserAccountImpl(DeveloperInstallationManifestImpl dim, AbstractDimObject parent) : base(dim, parent)
		{
			initialize();
		}
		
        [JavaFlags(4)]
		public DimUserAccountImpl(System.String id, DeveloperInstallationManifestImpl dim, AbstractDimObject parent) : base(id, dim, parent)
		{
			initialize();
		}
		
        [JavaFlags(4)]
		public override System.String getElementName()
		{
			return "userAccount";
		}
		
        [JavaThrownExceptions("1;com/minonex/dim/factory/DimParseException;"),JavaFlags(4)]
		public override void  parseAttribute(IDimXmlAttribute attrib)
		{
			// Base attributes are parsed first; names not matched below are ignored here.
			base.parseAttribute(attrib);
			
			System.String name = attrib.getLocalName();
			if (name != null)
			{
				// Both flags are true only for the exact text "true"; any other value, such as
				// "TRUE", gives false.
				if (name.Equals("disabled"))
					this.disabled = DimUtils.convertStringToBoolean(attrib.getValue());
				else if (name.Equals("passwordChangeReq"))
					this.passwordChangeRequired = DimUtils.convertStringToBoolean(attrib.getValue());
				else if (name.Equals("fullName"))
					this.fullName = attrib.getValue();
				else if (name.Equals("password"))
					this.password = attrib.getValue();
			}
		}

        [JavaFlags(4), JavaThrownExceptions("1;com/minonex/dim/factory/DimParseException;")]
		public override void  parseChildNode(IDimXmlNode child)
		{
			base.parseChildNode(child);
			
			System.String name = child.getLocalName();
			if (name != null)
			{
				if (name.Equals("memberOf"))
					parseGroups(child);
				else if (name.Equals("homeDirectory"))
					this.homeDirectory = child.getInnerText();
				else if (name.Equals("logonScript"))
					this.logonScript = child.getInnerText();
			}
		}
		
        [JavaThrownExceptions("1;com/minonex/dim/factory/DimParseException;")]
		private void  parseGroups(IDimXmlNode node)
		{
			java.util.Enumeration children = node.children();
			while (children.hasMoreElements())
			{
				IDimXmlNode child = (IDimXmlNode) children.nextElement();
				
				System.String name = child.getLocalName();
				if (name != null)
					if (name.Equals("group"))
					{
						parseGroup(child);
					}
			}
		}
		
        [JavaThrownExceptions("1;com/minonex/dim/factory/DimParseException;")]
		private void  parseGroup(IDimXmlNode node)
		{
			java.util.Enumeration attribs = node.attributes();
			while (attribs.hasMoreElements())
			{
				IDimXmlAttribute attrib = (IDimXmlAttribute) attribs.nextElement();
				
				System.String name = attrib.getLocalName();
				if (name != null)
				{
					if (name.Equals("name"))
					{
						System.String groupName = attrib.getValue();
						// A blank name attribute is an error, but a group element with no name
						// attribute at all adds nothing and raises no error.
						if (groupName == null || groupName.Trim().Length == 0)
						{
							DimParseException dimParseException = new DimParseException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "parseError.missingAttribute", new System.String[]{node.getLocalName(), "name"}));
							throw dimParseException;
						}
						// A repeated group name is kept once.
						if (!groups.containsKey(groupName))
							groups.put(groupName, "");
					}
				}
			}
		}
		
		public virtual System.String getPassword()
		{
			return password;
		}
		
		public virtual void  setPassword(System.String password)
		{
			this.password = password;
		}
		
		public virtual System.String getFullName()
		{
			return this.fullName;
		}
		
		public virtual void  setFullName(System.String fullName)
		{
			this.fullName = fullName;
		}
		
		public virtual System.String getHomeDirectory()
		{
			return homeDirectory;
		}
		
		public virtual void  setHomeDirectory(System.String homeDirectory)
		{
			this.homeDirectory = homeDirectory;
		}
		
		public virtual bool isDisabled()
		{
			return this.disabled;
		}
		
		public virtual void  setDisabled(bool isDisabled)
		{
			this.disabled = isDisabled;
		}
		
		public virtual bool isPasswordChangeRequired()
		{
			return this.passwordChangeRequired;
		}
		
		public virtual void  setPasswordChangeRequired(bool isPasswordChangeRequired)
		{
			this.passwordChangeRequired = isPasswordChangeRequired;
		}
		
		public virtual System.String getLogonScript()
		{
			return this.logonScript;
		}
		
		public virtual void  setLogonScript(System.String logonScript)
		{
			this.logonScript = logonScript;
		}
		
		public virtual void addGroup(string group)
		{
			// Rejects null and whitespace-only names, as parsing does; a name that is already
			// present is left as it is.
			if (group == null || com.ms.vjsharp.lang.StringImpl.trim(group).Length == 0)
				throw new java.lang.IllegalArgumentException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.empty", new string[] { "group" }));
			if (!groups.containsKey(group))
				groups.put(group, "");
		}

		public virtual void removeGroup(string group)
		{
			// A null name is ignored, and removing a name that is not in the set changes nothing.
			if (group != null)
				groups.remove(group);
		}

		public virtual string[] getGroups()
		{
			// Each call builds a new array, so changing the returned array does not change the
			// stored groups.
			return getGroupsInternal();
		}

		private System.String[] getGroupsInternal()
		{
			System.String[] outArray;
			int i = 0;
			java.util.Enumeration keys;
			// The array is sized from the current count, then filled in the order Hashtable.keys
			// returns, which need not match the order in which groups were added.
			int iNumKeys = groups.size();
			outArray = new System.String[iNumKeys];
			i = 0;
			keys = groups.keys();
			while (keys.hasMoreElements())
			{
				outArray[i] = (System.String) keys.nextElement();
				i++;
			}
			return outArray;
		}

        [JavaFlags(4), JavaThrownExceptions("1;com/minonex/dim/factory/DimWriteException;")]
		public override void  writeAttributes(IDimXmlTextWriter writer)
		{
			base.writeAttributes(writer);
			
			// Each attribute is passed with its default; for the two strings that default is null.
			writer.writeAttributeString("fullName", fullName, DEFAULT_FULL_NAME_VALUE);
			writer.writeAttributeString("password", password, DEFAULT_PASSWORD_VALUE);
			writer.writeAttributeBoolean("disabled", disabled, DEFAULT_DISABLED_VALUE);
			writer.writeAttributeBoolean("passwordChangeReq", passwordChangeRequired, DEFAULT_PASSWORD_CHANGE_REQUIRED_VALUE);
		}

        [JavaFlags(4), JavaThrownExceptions("1;com/minonex/dim/factory/DimWriteException;")]
		public override void  writeInternal(IDimXmlTextWriter writer)
		{
			base.writeInternal(writer);
			
			// memberOf is written only when at least one group exists, and each group becomes a
			// group element with a required name attribute, the shape parseGroup reads.
			if (!groups.isEmpty())
			{
				writer.writeStartElement("memberOf");
				System.String[] groupsList = getGroupsInternal();
				for (int i = 0; (groupsList != null) && (i < groupsList.Length); i++)
				{
					writer.writeStartElement("group");
					writer.writeRequiredAttributeString("name", groupsList[i]);
					writer.writeEndElement();
				}
				writer.writeEndElement();
			}
			// homeDirectory and logonScript are written only when they are non-null, so an empty
			// string still produces an element.
			if (homeDirectory != null)
			{
				writer.writeStartElement("homeDirectory");
				writer.writeString(homeDirectory);
				writer.writeEndElement();
			}
			if (logonScript != null)
			{
				writer.writeStartElement("logonScript");
				writer.writeString(logonScript);
				writer.writeEndElement();
			}
		}

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never), JavaFlags(0x8002)]
		private void  initialize()
		{
			password = DEFAULT_PASSWORD_VALUE;
			disabled = DEFAULT_DISABLED_VALUE;
			passwordChangeRequired = DEFAULT_PASSWORD_CHANGE_REQUIRED_VALUE;
			memberOf = DEFAULT_MEMBER_OF_VALUE;
			fullName = DEFAULT_FULL_NAME_VALUE;
			homeDirectory = DEFAULT_HOME_DIRECTORY_VALUE;
			logonScript = DEFAULT_LOGON_SCRIPT_VALUE;
			// Each account gets its own new, empty set, so accounts never share group lists.
			groups = new java.util.Hashtable();
		}
	}
}
