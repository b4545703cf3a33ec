/*
 * Holds one ProgID entry of a manifest: a required name plus an optional COM class, icon and
 * description. These values are read from an XML node by parse and emitted by write. Both
 * constructors and parse funnel their values through configureObject, so the static DEFAULT_*
 * values apply wherever no value is supplied. parse gathers everything into locals and commits
 * only after validation, so a parse that throws leaves the existing fields as they were. setName
 * and the icon setters check their arguments, while setCOMClass and setDescription store any
 * value, null included.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using com.minonex.dim;
using com.minonex.dim.factory;
using com.minonex.dim.impl;

namespace com.minonex.dim.impl
{
	[JavaFlags(32)]
	[System.Runtime.InteropServices.ComVisible(false)]
	[JavaInterfaces("1;com/minonex/dim/IDimProgId;")]
	public class DimProgIdImpl : AbstractDimObject, IDimProgId
	{
		/// <summary>
		/// Starts with an empty name; the non-blank check used by setName and parse is not applied
		/// here, so the object holds "" until a name is set.
		/// </summary>
		[JavaFlags(4)]
		public DimProgIdImpl(DeveloperInstallationManifestImpl dim, AbstractDimObject parent)
			: this("", dim, parent)
		{
		}

		[JavaFlags(4)]
		public DimProgIdImpl(string name, DeveloperInstallationManifestImpl dim, AbstractDimObject parent)
			: base(dim, parent)
		{
			this.initializeDefaults();
			// initializeDefaults has already set the same default COM class, icon and description,
			// so this call only adds the name on top of them.
			this.configureObject(name, DimProgIdImpl.DEFAULT_COM_CLASS_VALUE, DimProgIdImpl.DEFAULT_ICON_VALUE, DimProgIdImpl.DEFAULT_DESCRIPTION_VALUE);
		}

		private void configureObject(string name, string comClass, DimIconImpl icon, string description)
		{
			this.name = name;
			this.comClass = comClass;
			this.icon = icon;
			this.description = description;
		}

		[JavaThrownExceptions("1;com/minonex/dim/factory/DimParseException;")]
		[JavaFlags(4)]
		public override void parse(IDimXmlNode node)
		{
			// Starts as null so that a node without a name attribute fails the check after the
			// loops.
			string name = null;
			string comClass = DimProgIdImpl.DEFAULT_COM_CLASS_VALUE;
			DimIconImpl dimIconImpl = DimProgIdImpl.DEFAULT_ICON_VALUE;
			string description = DimProgIdImpl.DEFAULT_DESCRIPTION_VALUE;
			java.util.Enumeration enumeration = node.attributes();
			while (enumeration.hasMoreElements())
			{
				IDimXmlAttribute dimXmlAttribute = (IDimXmlAttribute)enumeration.nextElement();
				string localName = dimXmlAttribute.getLocalName();
				// Attribute names are matched exactly; any other attribute is ignored, and if a
				// name repeats, the last value read wins.
				if (StringImpl.equals(localName, "name"))
				{
					name = dimXmlAttribute.getValue();
				}
				else if (StringImpl.equals(localName, "COMClass"))
				{
					comClass = dimXmlAttribute.getValue();
				}
			}
			java.util.Enumeration enumeration2 = node.children();
			while (enumeration2.hasMoreElements())
			{
				IDimXmlNode dimXmlNode = (IDimXmlNode)enumeration2.nextElement();
				string localName2 = dimXmlNode.getLocalName();
				// Children whose local name is null are skipped, as are elements other than
				// description and icon.
				if (localName2 != null)
				{
					if (StringImpl.equals(localName2, "description"))
					{
						description = dimXmlNode.getInnerText();
						continue;
					}
					// Each icon element builds and parses a new DimIconImpl with this object as
					// parent; if several are present, the last one becomes the icon.
					if (StringImpl.equals(localName2, "icon"))
					{
						dimIconImpl = new DimIconImpl(this.getDimImpl(), this);
						dimIconImpl.parse(dimXmlNode);
						continue;
					}
				}
			}
			// A whitespace-only name such as "  " is rejected exactly like a missing one, and the
			// error names both the element and the attribute.
			if ((name == null) || (StringImpl.length(StringImpl.trim(name)) == 0))
			{
				throw new DimParseException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "parseError.missingAttribute", new string[2]
				{
					node.getLocalName(),
					"name"
				}));
			}
			// A missing COMClass keeps the default, and a null value passes, but a present value
			// that trims to empty, such as " ", is a parse error.
			if ((comClass != null) && (StringImpl.length(StringImpl.trim(comClass)) == 0))
			{
				throw new DimParseException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "parseError.emptyAttribute", new string[2]
				{
					node.getLocalName(),
					"COMClass"
				}));
			}
			this.configureObject(name, comClass, dimIconImpl, description);
		}

		public virtual void setName(string name)
		{
			// Rejects null and whitespace-only names with IllegalArgumentException, the same rule
			// parse enforces.
			if (name == null || com.ms.vjsharp.lang.StringImpl.trim(name).Length == 0)
				throw new java.lang.IllegalArgumentException(com.minonex.dim.impl.LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.empty", new string[] { "name" }));
			this.name = name;
		}

		public virtual string getName()
		{
			return name;
		}

		public virtual void setCOMClass(string comClass)
		{
			this.comClass = comClass;
		}

		public virtual string getCOMClass()
		{
			return comClass;
		}

		public virtual IDimIcon getIcon()
		{
			return icon;
		}

		/// <summary>
		/// Both checks run before any object is built, so an empty path or a negative index leaves
		/// the current icon untouched; otherwise a new DimIconImpl parented to this object replaces
		/// it.
		/// </summary>
		private void setIconInternal(string filePath, int iconIndex)
		{
			if ((filePath == null) || (StringImpl.length(StringImpl.trim(filePath)) == 0))
			{
				throw new java.lang.IllegalArgumentException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.empty", new string[1]
				{
					"filePath"
				}));
			}
			if (iconIndex < 0)
			{
				throw new java.lang.IllegalArgumentException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.negativeValue", new string[1]
				{
					"iconIndex"
				}));
			}
			DimIconImpl dimIconImpl = new DimIconImpl(filePath, this.getDimImpl(), this);
			dimIconImpl.setIconIndex(iconIndex);
			icon = dimIconImpl;
		}

		public virtual void setIcon(string filePath)
		{
			// Uses index 0 when no index is given.
			setIconInternal(filePath, 0);
		}

		public virtual void setIcon(string filePath, int iconIndex)
		{
			setIconInternal(filePath, iconIndex);
		}

		public virtual void removeIcon()
		{
			// With no icon, write leaves out the icon element entirely.
			icon = null;
		}

		public virtual string getDescription()
		{
			return description;
		}

		public virtual void setDescription(string description)
		{
			this.description = description;
		}

		[JavaThrownExceptions("1;com/minonex/dim/factory/DimWriteException;")]
		[JavaFlags(4)]
		public override void write(IDimXmlTextWriter writer)
		{
			writer.writeRequiredAttributeString("name", name);
			writer.writeAttributeString("COMClass", comClass, DimProgIdImpl.DEFAULT_COM_CLASS_VALUE);
			// The icon and description elements are written only when non-null, mirroring parse,
			// which treats both as optional children.
			if (icon != null)
			{
				writer.writeStartElement("icon");
				icon.write(writer);
				writer.writeEndElement();
			}
			if (description != null)
			{
				writer.writeStartElement("description");
				writer.writeString(description);
				writer.writeEndElement();
			}
		}

		/// <summary>
		/// The constructor runs this before configureObject, which then sets the same defaults
		/// again together with the name.
		/// </summary>
		[JavaFlags(32770)]
		private void initializeDefaults()
		{
			comClass = DimProgIdImpl.DEFAULT_COM_CLASS_VALUE;
			icon = DimProgIdImpl.DEFAULT_ICON_VALUE;
			description = DimProgIdImpl.DEFAULT_DESCRIPTION_VALUE;
		}

		[JavaFlags(26)]
		private static string DEFAULT_COM_CLASS_VALUE = null;

		private string name = null;

		private string comClass = null;

		private DimIconImpl icon = null;

		private string description = null;

		[JavaFlags(26)]
		private static DimIconImpl DEFAULT_ICON_VALUE = null;

		[JavaFlags(26)]
		private static string DEFAULT_DESCRIPTION_VALUE = null;
	}
}
