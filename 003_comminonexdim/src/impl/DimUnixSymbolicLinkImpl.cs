/*
 * Describes a symbolic link by its name, its target and a forceLink flag, and reads and writes it
 * as an XML element with a forceLink attribute and name and target child elements. parse reads the
 * attribute first, then the children. It stores name and target through configureObject only after
 * both are found non-blank. The setters check their input, and setName also passes the change
 * through changeUniqueIdentifier with the new value, the old one and the text "name".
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
	
	[System.Runtime.InteropServices.ComVisible(false),JavaInterfaces("1;com/minonex/dim/IDimUnixSymbolicLink;"),JavaFlags(0x20)]
	public class DimUnixSymbolicLinkImpl : AbstractDimObject, IDimUnixSymbolicLink
	{
		private const bool DEFAULT_FORCE_LINK_VALUE = false;
		
		private System.String name;
		private System.String target;
		private bool forceLink;
		
        [JavaFlags(4)]
		public DimUnixSymbolicLinkImpl(DeveloperInstallationManifestImpl dim, AbstractDimObject parent) : this("", "", dim, parent)
		{
		}
		
		//---------------------------------------------------
		// constructors
		//---------------------------------------------------
        [JavaFlags(4)]
		public DimUnixSymbolicLinkImpl(System.String name, System.String target, DeveloperInstallationManifestImpl dim, AbstractDimObject parent) : base(dim, parent)
		{
			initialize();
			// configureObject only assigns; it makes no checks of its own.
			configureObject(name, target);
		}
		
		//------------------------------------------------------------
		// methods specific to this class
		//------------------------------------------------------------
		/// <summary> Handles setting the member variables of this link from
		/// the supplied values.
		/// </summary>
		private void  configureObject(System.String name, System.String target)
		{
			this.name = name;
			this.target = target;
		}
		
        [JavaThrownExceptions("1;com/minonex/dim/factory/DimParseException;"),JavaFlags(4)]
		public override void  parse(IDimXmlNode node)
		{
			System.String linkName = null;
			System.String linkTarget = null;
			
			java.util.Enumeration attribs = node.attributes();
			while (attribs.hasMoreElements())
			{
				IDimXmlAttribute attrib = (IDimXmlAttribute) attribs.nextElement();
				// Only forceLink is read from the attributes; it is true only for the exact text
				// "true", as DimUtils.convertStringToBoolean compares.
				if (attrib.getLocalName().Equals("forceLink"))
					setForceLink(DimUtils.convertStringToBoolean(attrib.getValue()));
			}
			
			java.util.Enumeration children = node.children();
			while (children.hasMoreElements())
			{
				IDimXmlNode child = (IDimXmlNode) children.nextElement();
				
				System.String childName = child.getLocalName();
				if (childName != null)
				{
					// If name or target appears more than once, the last one read wins; any other
					// child is ignored.
					if (childName.Equals("name"))
						linkName = child.getInnerText();
					else if (childName.Equals("target"))
						linkTarget = child.getInnerText();
				}
			}
			
			// Whitespace-only text counts as missing, for both name and target.
			if (linkName == null || linkName.Trim().Length == 0)
			{
				DimParseException dimParseException = new DimParseException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "parseError.missingChild", new System.String[]{node.getLocalName(), "name"}));
				throw dimParseException;
			}
			if (linkTarget == null || linkTarget.Trim().Length == 0)
			{
				DimParseException dimParseException = new DimParseException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "parseError.missingChild", new System.String[]{node.getLocalName(), "target"}));
				throw dimParseException;
			}
			
			// Reached only when both checks pass, so a failed parse leaves name and target
			// unchanged, although forceLink has already been set above.
			configureObject(linkName, linkTarget);
		}
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
		public virtual void setName(string name)
		{
			try
			{
				if (name == null || com.ms.vjsharp.lang.StringImpl.trim(name).Length == 0)
					throw new java.lang.IllegalArgumentException(com.minonex.dim.impl.LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.empty", new string[] { "name" }));
				// Called before the field is assigned, so it still receives the previous name.
				changeUniqueIdentifier(name, this.name, "name");
				this.name = name;
			}
			catch (System.Exception e)
			{
				// Every exception from the block, including the IllegalArgumentException for a
				// blank name, goes to handleAsDuplicateKeyException. The name field changes only
				// if changeUniqueIdentifier returned normally.
				handleAsDuplicateKeyException(java.lang.Throwable.wrap(e));
			}
		}

		public virtual System.String getName()
		{
			return this.name;
		}
		
		public virtual void setTarget(string target)
		{
			// Rejects null and whitespace-only targets; unlike setName, no uniqueness step is
			// involved.
			if (target == null || com.ms.vjsharp.lang.StringImpl.trim(target).Length == 0)
				throw new java.lang.IllegalArgumentException(com.minonex.dim.impl.LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.empty", new string[] { "target" }));
			this.target = target;
		}

		public virtual System.String getTarget()
		{
			return this.target;
		}
		
		public virtual bool isForceLink()
		{
			return this.forceLink;
		}
		
		public virtual void  setForceLink(bool forceLink)
		{
			this.forceLink = forceLink;
		}
		
        [JavaThrownExceptions("1;com/minonex/dim/factory/DimWriteException;"),JavaFlags(4)]
		public override void  write(IDimXmlTextWriter writer)
		{
			// forceLink is written with false as its default; the name and target child elements
			// are then always written, whatever their values.
			writer.writeAttributeBoolean("forceLink", forceLink, DEFAULT_FORCE_LINK_VALUE);
			
			writer.writeStartElement("name");
			writer.writeString(name);
			writer.writeEndElement();
			
			writer.writeStartElement("target");
			writer.writeString(target);
			writer.writeEndElement();
		}

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never), JavaFlags(0x8002)]
		private void  initialize()
		{
			forceLink = DEFAULT_FORCE_LINK_VALUE;
		}
	}
}
