/*
 * Holds a name and a password, reads them from an XML node's attributes in parse, and writes them
 * back in write. parse collects both values first and commits them through configureObject only
 * after the name check passes, so a failed parse leaves the previous values in place. The password
 * falls back to DEFAULT_PASSWORD_VALUE both at construction and when the attribute is absent.
 */
using System;
using System.Collections;
using System.ComponentModel;

using com.minonex.dim;
using com.ms.vjsharp.lang;
using com.minonex.dim.factory;

namespace com.minonex.dim.impl
{
	public class DimIISUserAccountImpl : AbstractDimObject, IDimIISUserAccount
	{
		private static readonly string DEFAULT_PASSWORD_VALUE;

		private string name;

		private string password;

		public DimIISUserAccountImpl(DeveloperInstallationManifestImpl dim, AbstractDimObject parent) : this("", dim, parent)
		{
		}

		public DimIISUserAccountImpl(string name, DeveloperInstallationManifestImpl dim, AbstractDimObject parent) : base(dim, parent)
		{
			this.InstanceConstructionHelper();
			this.configureObject(name, DimIISUserAccountImpl.DEFAULT_PASSWORD_VALUE);
		}

		private void configureObject(string name, string password)
		{
			this.name = name;
			this.password = password;
		}

		/// <summary>
		/// Attributes other than name and password are ignored, and a repeated attribute overwrites
		/// the earlier one. A missing or whitespace-only name throws DimParseException naming this
		/// node and the attribute.
		/// </summary>
		public override void parse(IDimXmlNode node)
		{
			string name = null;
			string password = DimIISUserAccountImpl.DEFAULT_PASSWORD_VALUE;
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
				else if (StringImpl.equals(localName, "password"))
				{
					password = current.getValue();
				}
			}
			if (name == null || StringImpl.trim(name).Length == 0)
			{
				throw new DimParseException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "parseError.missingAttribute", new string[] { node.getLocalName(), "name" }));
			}
			this.configureObject(name, password);
		}

		/// <summary>
		/// Rejects null or whitespace-only names, the same rule parse enforces; setPassword has no
		/// such check.
		/// </summary>
		public virtual void setName(string name)
		{
			if (name == null || StringImpl.trim(name).Length == 0)
				throw new java.lang.IllegalArgumentException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.empty", new string[] { "name" }));
			this.name = name;
		}

		public virtual string getName()
		{
			return this.name;
		}

		public virtual string getPassword()
		{
			return this.password;
		}

		public virtual void setPassword(string password)
		{
			this.password = password;
		}

		public override void write(IDimXmlTextWriter writer)
		{
			writer.writeRequiredAttributeString("name", this.name);
			// Unlike name, which goes through the required-attribute call, password is handed to
			// the writer together with its default value.
			writer.writeAttributeString("password", this.password, DimIISUserAccountImpl.DEFAULT_PASSWORD_VALUE);
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		private void InstanceConstructionHelper()
		{
			this.password = DimIISUserAccountImpl.DEFAULT_PASSWORD_VALUE;
		}
	}
}
