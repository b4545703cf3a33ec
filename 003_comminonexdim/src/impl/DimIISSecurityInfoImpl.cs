using System;
using System.Runtime.InteropServices;
using com.minonex.dim;
using com.minonex.dim.factory;
using com.minonex.dim.impl;
using com.minonex.dim.util;
using com.minonex.dim.i18n;
namespace com.minonex.dim.impl
{
	
	/// <summary>This class represents an IIS security extension.</summary>
	[ComVisible(false)]
	public class DimIISSecurityInfoImpl : AbstractDimObject, IDimIISSecurityInfo
	{
		/// <summary>
		/// Default code access authentication type.
		/// </summary>
		private static IISAccessAuthenticationType DEFAULT_ACCESS_AUTHENTICATION_TYPE_VALUE = IISAccessAuthenticationType.INTEGRATED_WINDOWS;
		
		/// <summary>
		/// Default value of the "allow anonymous access" flag.
		/// </summary>
		private const bool DEFAULT_ALLOW_ANONYMOUS_ACCESS_VALUE = true;
		
		private bool allowAnonymousAccess;
		private IISAccessAuthenticationType authenticationType;
		private DimIISUserAccountImpl userAccount;
		
		/// <summary>
		/// Constructs an uninitialized IIS security info extension.
		/// </summary>
		///
		/// <param name="dim">The associated <code>DimImpl</code> object.</param>
		public DimIISSecurityInfoImpl(DeveloperInstallationManifestImpl dim, AbstractDimObject parent) : base(dim, parent)
		{
			this.__initialize__();
            this.configureObject(DEFAULT_ALLOW_ANONYMOUS_ACCESS_VALUE, DEFAULT_ACCESS_AUTHENTICATION_TYPE_VALUE, null);
		}
		
		private void  configureObject(bool allowAnonymousAccess, IISAccessAuthenticationType authenticationType, DimIISUserAccountImpl userAccount)
		{
			this.allowAnonymousAccess = allowAnonymousAccess;
			this.authenticationType = authenticationType;
			this.userAccount = userAccount;
		}
		
		
		/// <summary>
		/// Overridden to set the extension-specific attributes discovered
		/// during the parsing process.
		/// </summary>
		///
		/// <param name="node">The node that represents this instance in the
		/// definition instance.</param>
		public override void  parse(IDimXmlNode node)
		{
			bool allowAnonymousAccess = DEFAULT_ALLOW_ANONYMOUS_ACCESS_VALUE;
			IISAccessAuthenticationType authenticationType = DEFAULT_ACCESS_AUTHENTICATION_TYPE_VALUE;
			DimIISUserAccountImpl userAccount = null;
			
			// parse attributes
			java.util.Enumeration enumeration = node.attributes();
			while (enumeration.hasMoreElements())
			{
				IDimXmlAttribute attribute = (IDimXmlAttribute) enumeration.nextElement();
				String name = attribute.getLocalName();
				
				if (name.Equals("allowAnonymousAccess"))
				{
					String value = attribute.getValue();
					String trimmed = (value == null) ? null : value.Trim();
					if ("true".Equals(trimmed) || "1".Equals(trimmed))
						allowAnonymousAccess = true;
					else if ("false".Equals(trimmed) || "0".Equals(trimmed))
						allowAnonymousAccess = false;
					else
					{
						// use custom exception
						throw new DimParseException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "parseError.invalidEnumerationValue", new String[]{name, value}));
					}
				}
				
				else if (name.Equals("accessAuthenticationType"))
				{
					String value = attribute.getValue();
					if (IISAccessAuthenticationType.NONE.getXmlString().Equals(value))
						authenticationType = IISAccessAuthenticationType.NONE;
					else if (IISAccessAuthenticationType.INTEGRATED_WINDOWS.getXmlString().Equals(value))
						authenticationType = IISAccessAuthenticationType.INTEGRATED_WINDOWS;
					else if (IISAccessAuthenticationType.BASIC.getXmlString().Equals(value))
						authenticationType = IISAccessAuthenticationType.BASIC;
					else if (IISAccessAuthenticationType.BASIC_AND_INTEGRATED_WINDOWS.getXmlString().Equals(value))
						authenticationType = IISAccessAuthenticationType.BASIC_AND_INTEGRATED_WINDOWS;
					else
					{
						// use custom exception
						throw new DimParseException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "parseError.invalidEnumerationValue", new String[]{name, value}));
					}
				}
			}
			
			// parse child nodes
            java.util.Enumeration nodes = node.children();
			while (nodes.hasMoreElements())
			{
				IDimXmlNode child = (IDimXmlNode) nodes.nextElement();
				String name = child.getLocalName();
				if (name != null && name.Equals("accountForAnonymousAccess"))
				{
					userAccount = new DimIISUserAccountImpl(this.getDimImpl(), this);
					userAccount.parse(child);
				}
			}
			
			this.configureObject(allowAnonymousAccess, authenticationType, userAccount);
		}
		
		
		/// <summary>
		/// Accessor method for the "allow anonymous access" flag.
		/// </summary>
		///
		/// <returns>Returns the allowAnonymousAccess.</returns>
		virtual public bool isAllowAnonymousAccess()
		{
			return allowAnonymousAccess;
		}
		
		
		/// <summary>
		/// Mutator method for the "allow anonymous access" flag.
		/// </summary>
		///
		/// <param name="allowAnonymousAccess">The allowAnonymousAccess to set.</param>
		virtual public void  setAllowAnonymousAccess(bool allowAnonymousAccess)
		{
			this.allowAnonymousAccess = allowAnonymousAccess;
		}
		
		
		/// <summary>
		/// Accessor method for the access authentication type.
		/// </summary>
		///
		/// <returns>Returns the authenticationType.</returns>
		virtual public IISAccessAuthenticationType getAccessAuthenticationType()
		{
			return authenticationType;
		}
		
		
		public virtual void  setAccessAuthenticationType(IISAccessAuthenticationType authenticationType)
		{
			if (authenticationType == null)
				throw new java.lang.IllegalArgumentException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.null", new System.String[]{"authenticationType"}));
			this.authenticationType = authenticationType;
		}
		
		public virtual void  setAccountForAnonymousAccess(System.String name)
		{
			setAccountForAnonymousAccess(name, null);
		}
		
		public virtual void  setAccountForAnonymousAccess(System.String name, System.String password)
		{
			if (name == null || name.Trim().Length == 0)
				throw new java.lang.IllegalArgumentException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.empty", new System.String[]{"name"}));
			DimIISUserAccountImpl account = new DimIISUserAccountImpl(name, getDimImpl(), this);
			account.setPassword(password);
			userAccount = account;
		}
		
		public virtual void  removeAccountForAnonymousAccess()
		{
			userAccount = null;
		}
		
		/// <summary>
		/// Accessor method for the user account to use for anonymous code access.
		/// </summary>
		///
		/// <returns>Returns the userAccount.</returns>
		virtual public IDimIISUserAccount getAccountForAnonymousAccess()
		{
			return userAccount;
		}
		
		
		/// <summary>
		/// Overridden to prevent the non-mandatory object from being written out
		/// to the definition instance if it contains only default values.
		/// </summary>
		///
		/// <returns><code>true</code> if this object contains
		/// anything other than default values, <code>false</code> otherwise.</returns>
		public override bool shouldWrite()
		{
			if ((allowAnonymousAccess == true && authenticationType == DEFAULT_ACCESS_AUTHENTICATION_TYPE_VALUE && userAccount == null))
				return false;
			return true;
		}
		
		
		/// <summary>
		/// Overridden to write out the attributes of this element.
		/// </summary>
		///
		/// <param name="writer">A <code>IDimXmlTextWriter</code> instance capurtuing the output.</param>
		public override void  write(IDimXmlTextWriter writer)
		{
			writer.writeAttributeBoolean("allowAnonymousAccess", allowAnonymousAccess, DEFAULT_ALLOW_ANONYMOUS_ACCESS_VALUE);
			writer.writeAttributeString("accessAuthenticationType", authenticationType.getXmlString(), DEFAULT_ACCESS_AUTHENTICATION_TYPE_VALUE.getXmlString());
			if (userAccount != null)
			{
				writer.writeStartElement("accountForAnonymousAccess");
				userAccount.write(writer);
				writer.writeEndElement();
			}
		}
		private void  __initialize__()
		{
			allowAnonymousAccess = DEFAULT_ALLOW_ANONYMOUS_ACCESS_VALUE;
			authenticationType = DEFAULT_ACCESS_AUTHENTICATION_TYPE_VALUE;
			userAccount = null;
		}
	}
}
