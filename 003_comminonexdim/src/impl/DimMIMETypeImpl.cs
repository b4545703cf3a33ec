/*
 * Represents one MIME type entry of the manifest as a name plus a class ID. The entry can be built
 * by a constructor or filled by parse from an XML node's attributes, and write sends it back to
 * XML. parse and the constructors both assign through configureObject, and parse calls it only
 * after its checks pass. setName and setClassId change a single field afterwards.
 */
using System;
using System.Runtime.InteropServices;
using com.ms.vjsharp.lang;
namespace com.minonex.dim.impl
{
    [ComVisible(false)]
    public class DimMIMETypeImpl : com.minonex.dim.impl.AbstractDimObject, com.minonex.dim.IDimMIMEType
    {
        /// <summary>
        /// Starts with an empty name and the default class ID; the empty name stays until parse or
        /// setName replaces it.
        /// </summary>
        public DimMIMETypeImpl(com.minonex.dim.impl.DeveloperInstallationManifestImpl dim, com.minonex.dim.impl.AbstractDimObject parent)
            : this("", dim, parent)
        {
        }
        public DimMIMETypeImpl(System.String name, com.minonex.dim.impl.DeveloperInstallationManifestImpl dim, com.minonex.dim.impl.AbstractDimObject
             parent)
            : base(dim, parent)
        {
            // InitBlock sets the class ID to the default first, and configureObject then assigns
            // both fields from the arguments.
            InitBlock();
            configureObject(name, DEFAULT_CLASS_ID_VALUE);
		}

        private void configureObject(System.String name, System.String classID)
        {
            this.name = name;
            this.classID = classID;
        }

        public override void parse(com.minonex.dim.factory.IDimXmlNode node)
        {
            System.String name = null;
            // Starts at the default, so a node without a classID attribute keeps it. Unknown
            // attributes are skipped, and a repeated attribute takes the last value seen in
            // enumeration order.
            System.String classID = DEFAULT_CLASS_ID_VALUE;

            java.util.Enumeration attributes = node.attributes();
            while (attributes.hasMoreElements())
            {
                com.minonex.dim.factory.IDimXmlAttribute attribute = (com.minonex.dim.factory.IDimXmlAttribute)attributes.nextElement();
                System.String localName = attribute.getLocalName();
                if (localName.Equals("name"))
                    name = attribute.getValue();
                if (localName.Equals("classID"))
                    classID = attribute.getValue();
            }

            // Absent and whitespace-only names both count as missing: name="  " trims to length 0
            // and throws, with the node's local name and "name" as message arguments.
            if (name == null || name.Trim().Length == 0)
            {
                System.String[] args = new System.String[2];
                args[0] = node.getLocalName();
                args[1] = "name";
                throw new com.minonex.dim.factory.DimParseException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources"
                    , "parseError.missingAttribute", args));
            }

            // Only a classID attribute that is present but trims to empty is rejected; the null
            // test lets an absent attribute fall through with the default.
            if (classID != null && classID.Trim().Length == 0)
            {
                System.String[] args = new System.String[2];
                args[0] = node.getLocalName();
                args[1] = "classID";
                throw new com.minonex.dim.factory.DimParseException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources"
                    , "parseError.emptyAttribute", args));
            }

            // Fields change only here, after every check has passed, so a rejected node leaves the
            // object as it was.
            configureObject(name, classID);
        }

        public virtual void setName(string name)
        {
            // Applies the same name rule as parse, but reports a failure as
            // IllegalArgumentException with the "invalidParameter.empty" message.
            if (name == null || com.ms.vjsharp.lang.StringImpl.trim(name).Length == 0)
                throw new java.lang.IllegalArgumentException(com.minonex.dim.impl.LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.empty", new string[] { "name" }));
            this.name = name;
        }

        public virtual System.String getName()
        {
            return name;
        }

        public virtual void setClassId(string classId)
        {
            // No blank or null check is made here, unlike the classID handling in parse.
            this.classID = classId;
        }

        public virtual System.String getClassId()
        {
            return classID;
        }

        /// <summary> Write this DimObject to an Xml formatted stream.</summary>
        public override void write(com.minonex.dim.factory.IDimXmlTextWriter writer)
        {
            writer.writeRequiredAttributeString("name", name);
            writer.writeAttributeString("classID", classID, DEFAULT_CLASS_ID_VALUE);
        }
		private void  InitBlock()
		{
			classID = DEFAULT_CLASS_ID_VALUE;
		}
        private System.String name;
        private System.String classID;
        private static System.String DEFAULT_CLASS_ID_VALUE;
    }
}
