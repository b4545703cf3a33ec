using System;
using System.Runtime.InteropServices;
using com.minonex.dim;
using com.minonex.dim.factory;
using com.minonex.dim.impl;
using com.minonex.dim.util;
using com.minonex.dim.i18n;

namespace com.minonex.dim.impl
{
	/// <summary>This represents a Windows NT group account.</summary>
	[ComVisible(false)]
	public class DimGroupAccountImpl : AbstractDimSystemAccount, IDimGroupAccount
	{
		/// <summary>
		/// Constructs a <code>DimGroupAccountImpl</code> instance.
		/// </summary>
		///
		/// <param name="dim">The containing <code>DimImpl</code> instance.</param>
		public DimGroupAccountImpl(DeveloperInstallationManifestImpl dim, AbstractDimObject parent) : base(dim, parent)
		{
			this.__initialize__();
			
		}
		
		
		/// <summary>
		/// Constructs a <code>DimGroupAccountImpl</code> instance.
		/// 
		/// </summary>
		/// <param name="id">The ID for the group account.
		/// </param>
		/// <param name="dim">The containing <code>DimImpl</code> instance.
		/// </param>
		public DimGroupAccountImpl(String id, DeveloperInstallationManifestImpl dim, AbstractDimObject parent) : base(id, dim, parent)
		{
			this.__initialize__();
			
		}
		
		
		/// <summary>
		/// Returns the name of the XML element that represents
		/// the <code>DimGroupAccountImpl</code> class.
		/// </summary>
		/// <returns>the name of the XML element for this class.</returns>
		public override String getElementName()
		{
			return "groupAccount";
		}
		
		
		/// <summary>
		/// Overridden to parse the child nodes.
		/// </summary>
		///
		/// <param name="child">the child node</param>
		public override void  parseChildNode(IDimXmlNode child)
		{
			base.parseChildNode(child);
			
			String nodeName = child.getLocalName();
			if (nodeName != null && nodeName.Equals("members"))
				this.parseMembers(child);
		}
		
		
		private void  parseMembers(IDimXmlNode node)
		{
			java.util.Enumeration nodeEnum = node.children();
			while (nodeEnum.hasMoreElements())
			{
				IDimXmlNode child = (IDimXmlNode) nodeEnum.nextElement();
				String nodeName = child.getLocalName();
				if (nodeName != null && nodeName.Equals("member"))
					this.parseMember(child);
			}
		}
		
		
		private void  parseMember(IDimXmlNode node)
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
						// use custom exception
						throw new DimParseException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "parseError.missingAttribute", new String[]{node.getLocalName(), "name"}));
					}
					else
					{
						if (!members.containsKey(value))
							members.put(value, "");
					}
				}
			}
		}
		
		
		public virtual void addMember(string member)
		{
			if (member == null || com.ms.vjsharp.lang.StringImpl.trim(member).Length == 0)
				throw new java.lang.IllegalArgumentException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.empty", new string[] { "member" }));
			if (!members.containsKey(member))
				members.put(member, "");
		}

		public virtual void removeMember(string member)
		{
			if (member != null)
				members.remove(member);
		}

		public virtual string[] getMembers()
		{
			return getMembersInternal();
		}

		private String[] getMembersInternal()
		{
			String[] result = new String[members.size()];
			int ctr = 0;
			
			java.util.Enumeration keys = members.keys();
			while (keys.hasMoreElements())
				result[ctr++] = (String) keys.nextElement();
			
			return result;
		}
		
		
		/// <summary>
		/// Writes the state of the current instance, including the
		/// group members, to the given writer.
		/// </summary>
		///
		/// <param name="writer">The <code>IDimXmlTextWriter</code> instance
		/// to which the state is written.</param>
		public override void  writeInternal(IDimXmlTextWriter writer)
		{
			base.writeInternal(writer);
			if (!members.isEmpty())
			{
				writer.writeStartElement("members");
				String[] names = this.getMembersInternal();
				for (int ctr = 0; names != null && ctr < names.Length; ctr++)
				{
					writer.writeStartElement("member");
					writer.writeRequiredAttributeString("name", names[ctr]);
					writer.writeEndElement();
				}
				writer.writeEndElement();
			}
		}
		private void  __initialize__()
		{
			members = new java.util.Hashtable();
		}
		private java.util.Hashtable members;
	}
}
