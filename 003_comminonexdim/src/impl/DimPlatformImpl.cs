/*
 * Holds one target platform record: an ID, an OS type, OS version strings, an architecture, a
 * display name and free-text comments. The constructors chain down to the full one, which seeds
 * defaults through InitBlock and then assigns the fields through configureObject. parse reads the
 * same values from an XML node's attributes and its comments child, checks ID and OS, and only
 * then assigns them; write emits them back in the same shape. setId is the only setter that goes
 * through the platform cache, re-keying the entry before the field changes.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using com.minonex.dim;
using com.minonex.dim.factory;
using com.minonex.dim.util;
using com.ms.vjsharp.lang;
namespace com.minonex.dim.impl
{
    /// <summary> 
    /// A target platform in the DIM, identified by a unique ID and
    /// describing the OS type, OS version information, architecture
    /// and display name.
    /// 
    /// </summary>
    /// <seealso cref="DimTargetPlatformComparisonCondition">
    /// 
    /// </seealso>
    [ComVisible(false)]
    public class DimPlatformImpl : AbstractDimObject, com.minonex.dim.IDimPlatform
    {
        /// <summary>
        /// Starts with an empty ID and a null OS type. write calls getXmlString on osType, so an OS
        /// type has to be set through parse or setOSType before writing.
        /// </summary>
        public DimPlatformImpl(DeveloperInstallationManifestImpl dim) : this("", null, dim)
        {
        }

        /// <summary>
        /// Supplies the class defaults for every optional value, leaving only the ID and OS type to
        /// the caller.
        /// </summary>
        public DimPlatformImpl(System.String id, PlatformOSType osType, DeveloperInstallationManifestImpl dim)
            : this(id, osType, DEFAULT_OS_MAJOR_VERSION_VALUE, DEFAULT_OS_MINOR_VERSION_VALUE, DEFAULT_OS_BUILD_NUMBER_VALUE, DEFAULT_OS_SERVICE_PACK_VALUE, DEFAULT_ARCHITECTURE_TYPE_VALUE, DEFAULT_DISPLAY_NAME_VALUE, dim)
        {
        }

        public DimPlatformImpl(System.String id, PlatformOSType osType, System.String osMajorVersion, System.String osMinorVersion, DeveloperInstallationManifestImpl dim)
            : this(id, osType, osMajorVersion, osMinorVersion, DEFAULT_OS_BUILD_NUMBER_VALUE, DEFAULT_OS_SERVICE_PACK_VALUE, DEFAULT_ARCHITECTURE_TYPE_VALUE, DEFAULT_DISPLAY_NAME_VALUE, dim)
        {
        }
        /// <summary>
        /// Passes a null parent to the base. The InitBlock defaults are overwritten by the
        /// arguments, except comments, which configureObject does not take and so keeps its
        /// default.
        /// </summary>
        public DimPlatformImpl(System.String id, PlatformOSType osType, System.String osMajorVersion, System.String osMinorVersion, System.String osBuildNumber, System.String osServicePack, PlatformArchitectureType architectureType, System.String displayName, DeveloperInstallationManifestImpl dim)
            : base(dim, null)
        {
            InitBlock();
            configureObject(id, osType, osMajorVersion, osMinorVersion, osBuildNumber, osServicePack, architectureType, displayName);
        }

        /// <summary>
        /// Assigns without any checks, so callers validate first. comments is not among the
        /// parameters and is set separately.
        /// </summary>
        private void configureObject(System.String id, PlatformOSType osType, System.String osMajorVersion, System.String osMinorVersion, System.String osBuildNumber, System.String osServicePack, PlatformArchitectureType architecture, System.String displayName)
        {
            this.id = id;
            this.osType = osType;
            this.osMajorVersion = osMajorVersion;
            this.osMinorVersion = osMinorVersion;
            this.osBuildNumber = osBuildNumber;
            this.osServicePack = osServicePack;
            this.architectureType = architecture;
            this.displayName = displayName;
        }
        public override void parse(IDimXmlNode node)
        {
            // Optional values start at their defaults, so an absent attribute keeps its default.
            // ID and OS start null so that their absence can be detected after the loop.
            System.String id = null;
            PlatformOSType os = null;
            System.String osMajorVersion = DEFAULT_OS_MAJOR_VERSION_VALUE;
            System.String osMinorVersion = DEFAULT_OS_MINOR_VERSION_VALUE;
            System.String osBuildNumber = DEFAULT_OS_BUILD_NUMBER_VALUE;
            System.String osServicePack = DEFAULT_OS_SERVICE_PACK_VALUE;
            PlatformArchitectureType architecture = DEFAULT_ARCHITECTURE_TYPE_VALUE;
            System.String displayName = DEFAULT_DISPLAY_NAME_VALUE;
            System.String comments = DEFAULT_COMMENTS_VALUE;
            java.util.Enumeration attributes = node.attributes();
            while (attributes.hasMoreElements())
            {
                // Attribute names are matched case-sensitively, so "id" instead of "ID" is ignored
                // as unknown. A repeated attribute takes the last value seen.
                IDimXmlAttribute attribute = ((IDimXmlAttribute)(attributes.nextElement()));
                System.String localName = attribute.getLocalName();
                if (localName.Equals("ID"))
                    id = attribute.getValue();
                else if (localName.Equals("os"))
                {
                    System.String osString = attribute.getValue();
                    // Maps the XML text to an OS constant by comparing it against each constant's
                    // getXmlString, and the first match wins. For example, text equal to
                    // PlatformOSType.LINUX.getXmlString() sets os to LINUX.
                    if (PlatformOSType.WINDOWS.getXmlString().Equals(osString))
                        os = PlatformOSType.WINDOWS;
                    else if (PlatformOSType.LINUX.getXmlString().Equals(osString))
                        os = PlatformOSType.LINUX;
                    else if (PlatformOSType.HPUX.getXmlString().Equals(osString))
                        os = PlatformOSType.HPUX;
                    else if (PlatformOSType.SOLARIS.getXmlString().Equals(osString))
                        os = PlatformOSType.SOLARIS;
                    else if (PlatformOSType.AIX.getXmlString().Equals(osString))
                        os = PlatformOSType.AIX;
                    else if (PlatformOSType.MACOS.getXmlString().Equals(osString))
                        os = PlatformOSType.MACOS;
                    else if (PlatformOSType.OS400.getXmlString().Equals(osString))
                        os = PlatformOSType.OS400;
                    else
                    {
                        // OS text that matches none of the seven constants aborts parsing at once,
                        // before the ID is checked, and the message names the attribute and the
                        // bad value.
                        System.String[] args = new System.String[2];
                        args[0] = localName;
                        args[1] = osString;
                        throw new DimParseException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "parseError.invalidEnumerationValue", args));
                    }
                }
                else if (localName.Equals("osMajorVersion"))
                    osMajorVersion = attribute.getValue();
                else if (localName.Equals("osMinorVersion"))
                    osMinorVersion = attribute.getValue();
                else if (localName.Equals("osBuildNumber"))
                    osBuildNumber = attribute.getValue();
                else if (localName.Equals("osServicePack"))
                    osServicePack = attribute.getValue();
                else if (localName.Equals("architecture"))
                {
                    System.String archString = attribute.getValue();
                    // Uses the same matching scheme for the five architecture constants; an absent
                    // attribute leaves the default architecture.
                    if (PlatformArchitectureType.X86.getXmlString().Equals(archString))
                        architecture = PlatformArchitectureType.X86;
                    else if (PlatformArchitectureType.IA64.getXmlString().Equals(archString))
                        architecture = PlatformArchitectureType.IA64;
                    else if (PlatformArchitectureType.AMD64.getXmlString().Equals(archString))
                        architecture = PlatformArchitectureType.AMD64;
                    else if (PlatformArchitectureType.SPARC.getXmlString().Equals(archString))
                        architecture = PlatformArchitectureType.SPARC;
                    else if (PlatformArchitectureType.PARISC.getXmlString().Equals(archString))
                        architecture = PlatformArchitectureType.PARISC;
                    else
                    {
                        System.String[] args = new System.String[2];
                        args[0] = localName;
                        args[1] = archString;
                        throw new DimParseException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "parseError.invalidEnumerationValue", args));
                    }
                }
                else if (localName.Equals("displayName"))
                    displayName = attribute.getValue();
            }
            // Only child nodes whose local name is "comments" are read, with a null local name
            // guarded against; when there are several comments children, the last one wins.
            java.util.Enumeration children = node.children();
            while (children.hasMoreElements())
            {
                IDimXmlNode childNode = (IDimXmlNode)children.nextElement();
                System.String localName = childNode.getLocalName();
                if ((localName != null) && localName.Equals("comments"))
                    comments = childNode.getInnerText();
            }
            // Validation runs after both loops. The ID must be present and non-blank, then it must
            // pass DimUtils.isValidIdExpression, and then the OS type must be present.
            if (id == null || id.Trim().Length == 0)
            {
                System.String[] args = new System.String[2];
                args[0] = node.getLocalName();
                args[1] = "ID";
                throw new DimParseException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "parseError.missingAttribute", args));
            }
            if (!DimUtils.isValidIdExpression(id))
            {
                System.String[] args = new System.String[2];
                args[0] = "ID";
                args[1] = id;
                throw new DimParseException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidIdExpression", args));
            }
            // os is still null here only when no os attribute appeared, because an unknown value
            // has already thrown.
            if (os == null)
            {
                System.String[] args = new System.String[2];
                args[0] = node.getLocalName();
                args[1] = "os";
                throw new DimParseException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "parseError.missingAttribute", args));
            }
            // The ID is assigned directly, not through setId, so parse does not call the platform
            // cache's changeId.
            configureObject(id, os, osMajorVersion, osMinorVersion, osBuildNumber, osServicePack, architecture, displayName);
            // Runs even when no comments child exists, which resets comments to the default.
            setComments(comments);
        }
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
        public virtual void setId(string id)
        {
            try
            {
                // Applies the same ID rules as parse, but a failure here is an
                // IllegalArgumentException.
                if (id == null || com.ms.vjsharp.lang.StringImpl.trim(id).Length == 0)
                    throw new java.lang.IllegalArgumentException(com.minonex.dim.impl.LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.empty", new string[] { "id" }));
                if (!com.minonex.dim.impl.DimUtils.isValidIdExpression(id))
                    throw new java.lang.IllegalArgumentException(com.minonex.dim.impl.LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidIdExpression", new string[] { "id", id }));
                // The cache is updated before the field, so changeId receives the old ID still
                // held in this.id. If changeId throws, the field keeps its old value.
                getPlatformCache().changeId(id, this.id, this);
                this.id = id;
            }
            catch (System.Exception e)
            {
                // Every exception from the block, including the argument checks above, is wrapped
                // as a java.lang.Throwable and handed to handleAsDuplicateKeyException.
                handleAsDuplicateKeyException(java.lang.Throwable.wrap(e));
            }
        }

        public virtual System.String getId()
        {
            return id;
        }

        public virtual void setOSType(PlatformOSType osType)
        {
            // Rejects a null OS type; write reads osType without a null check.
            if (osType == null)
                throw new java.lang.IllegalArgumentException(com.minonex.dim.impl.LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.null", new string[] { "osType" }));
            this.osType = osType;
        }

        public virtual PlatformOSType getOSType()
        {
            return osType;
        }

        public virtual System.String getOSMajorVersion()
        {
            return osMajorVersion;
        }

        /// <summary>
        /// This setter and the other version, build, service pack, architecture, display name and
        /// comments setters store any value, null included, without checks.
        /// </summary>
        public virtual void setOSMajorVersion(System.String osMajorVersion)
        {
            this.osMajorVersion = osMajorVersion;
        }

        public virtual System.String getOSMinorVersion()
        {
            return osMinorVersion;
        }

        public virtual void setOSMinorVersion(System.String osMinorVersion)
        {
            this.osMinorVersion = osMinorVersion;
        }

        public virtual System.String getOSBuildNumber()
        {
            return osBuildNumber;
        }

        public virtual void setOSBuildNumber(System.String osBuildNumber)
        {
            this.osBuildNumber = osBuildNumber;
        }

        public virtual System.String getOSServicePack()
        {
            return osServicePack;
        }

        public virtual void setOSServicePack(System.String osServicePack)
        {
            this.osServicePack = osServicePack;
        }

        public virtual PlatformArchitectureType getArchitectureType()
        {
            return architectureType;
        }

        public virtual void setArchitectureType(PlatformArchitectureType architectureType)
        {
            this.architectureType = architectureType;
        }

        public virtual System.String getDisplayName()
        {
            return displayName;
        }

        public virtual void setDisplayName(System.String displayName)
        {
            this.displayName = displayName;
        }


        public virtual System.String getComments()
        {
            return comments;
        }

        public virtual void setComments(System.String comments)
        {
            this.comments = comments;
        }
        public override void write(IDimXmlTextWriter writer)
        {
            // ID and os are written as required attributes, and each of the other strings is
            // passed together with its class default.
            writer.writeRequiredAttributeString("ID", id);
            writer.writeRequiredAttributeString("os", this.osType.getXmlString());
            writer.writeAttributeString("osMajorVersion", osMajorVersion, DEFAULT_OS_MAJOR_VERSION_VALUE);
            writer.writeAttributeString("osMinorVersion", osMinorVersion, DEFAULT_OS_MINOR_VERSION_VALUE);
            writer.writeAttributeString("osBuildNumber", osBuildNumber, DEFAULT_OS_BUILD_NUMBER_VALUE);
            writer.writeAttributeString("osServicePack", osServicePack, DEFAULT_OS_SERVICE_PACK_VALUE);
            // The architecture is written only when it is set, with null as its default argument.
            if (architectureType != null)
            {
                writer.writeAttributeString("architecture", architectureType.getXmlString(), null);
            }
            writer.writeAttributeString("displayName", displayName, DEFAULT_DISPLAY_NAME_VALUE);
            // Comments are written as a child element, where parse looks for them, and are skipped
            // when null.
            if (comments != null)
            {
                writer.writeStartElement("comments");
                writer.writeString(comments);
                writer.writeEndElement();
            }
        }
        [EditorBrowsable(EditorBrowsableState.Never)]
        private void InitBlock()
        {
            // Seeds every optional field with its class default; id and osType are left alone
            // until configureObject assigns them.
            this.osMajorVersion = DEFAULT_OS_MAJOR_VERSION_VALUE;
            this.osMinorVersion = DEFAULT_OS_MINOR_VERSION_VALUE;
            this.osBuildNumber = DEFAULT_OS_BUILD_NUMBER_VALUE;
            this.osServicePack = DEFAULT_OS_SERVICE_PACK_VALUE;
            this.architectureType = DEFAULT_ARCHITECTURE_TYPE_VALUE;
            this.displayName = DEFAULT_DISPLAY_NAME_VALUE;
            this.comments = DEFAULT_COMMENTS_VALUE;
        }
        /// <summary>
        /// id is the key under which the platform cache stores this platform. The DEFAULT_ statics
        /// below supply the values used by the constructors, parse and write.
        /// </summary>
        private System.String id;
        private PlatformOSType osType;
        private System.String osMajorVersion;
        private System.String osMinorVersion;
        private System.String osBuildNumber;
        private System.String osServicePack;
        private PlatformArchitectureType architectureType;
        private System.String displayName;
        private System.String comments;
        private static System.String DEFAULT_OS_MAJOR_VERSION_VALUE;
        private static System.String DEFAULT_OS_MINOR_VERSION_VALUE;
        private static System.String DEFAULT_OS_BUILD_NUMBER_VALUE;
        private static System.String DEFAULT_OS_SERVICE_PACK_VALUE;
        private static PlatformArchitectureType DEFAULT_ARCHITECTURE_TYPE_VALUE;
        private static System.String DEFAULT_COMMENTS_VALUE;
        private static System.String DEFAULT_DISPLAY_NAME_VALUE;
    }
}
