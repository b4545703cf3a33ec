/*
 * Models a dependency on another manifest, identified by a UUID and a minimum version, stored as a
 * "DIMDependency" XML element. When reading, parseAttribute takes the uuid attribute and
 * parseChildNode builds a version object from a minVersion child. validateParse then rejects the
 * element if the uuid is blank or malformed, or if no version was read. Writing mirrors this:
 * writeAttributes emits the uuid and writeInternal wraps the version in a minVersion element.
 */
using System.Runtime.InteropServices;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
namespace com.minonex.dim.impl{
	[ComVisible(false), JavaFlags(32), JavaInterfaces("1;com/minonex/dim/IDimDimDependency;")]
	public class DimDimDependencyImpl:AbstractDimDependency,IDimDimDependency
		{[JavaFlags(25)]
		public static string ELEMENT_NAME = "DIMDependency";
		private string dimUuid;
		private DimVersionImpl minDimVersion;
		[JavaFlags(4)]
		public DimDimDependencyImpl(DeveloperInstallationManifestImpl dim):base(dim, (AbstractDimObject)null)
			{
				// The parsing constructor leaves both fields null, so that validateParse can tell
				// whether the XML supplied them.
				this.configureObject(null, null);
			}

		[JavaFlags(4)]
		public DimDimDependencyImpl(string id, string dimUuid, DeveloperInstallationManifestImpl dim):base(id, dim, (AbstractDimObject)null)
			{
				// The programmatic constructor stores dimUuid as given, without the format check
				// that setDimUuid applies, and starts with a default version owned by this object.
				this.configureObject(dimUuid, new DimVersionImpl(dim, (AbstractDimObject)this));
			}

		private void configureObject(string dimUuid, DimVersionImpl minDimVersion)
			{
				this.dimUuid=dimUuid;
				this.minDimVersion=minDimVersion;
			}

		[JavaFlags(4)]
		public override string getElementName()
			{
				return "DIMDependency";
			}

		/// <exception cref="com.minonex.dim.factory.DimParseException">
		/// com.minonex.dim.factory.DimParseException </exception>
		[JavaFlags(4), JavaThrownExceptions("1;com/minonex/dim/factory/DimParseException;")]
		public override void parseAttribute(com.minonex.dim.factory.IDimXmlAttribute attrib)
			{
				// The base class handles its own attributes first. Here only the exact local name
				// "uuid" is taken, and any other name is ignored.
				base.parseAttribute(attrib);
				string localname=attrib.getLocalName();
				if(localname!=null&&StringImpl.equals(localname, "uuid"))
					dimUuid=attrib.getValue();
			}

		/// <exception cref="com.minonex.dim.factory.DimParseException">
		/// com.minonex.dim.factory.DimParseException </exception>
		[JavaFlags(4), JavaThrownExceptions("1;com/minonex/dim/factory/DimParseException;")]
		public override void parseChildNode(com.minonex.dim.factory.IDimXmlNode node)
			{
				base.parseChildNode(node);
				string localname=node.getLocalName();
				if(localname!=null&&StringImpl.equals(localname, "minVersion"))
					{
						// The new version is assigned only after its parse returns, so a failing
						// parse leaves the previous value. A later minVersion child replaces an
						// earlier one.
						DimVersionImpl dimversionimpl=new DimVersionImpl(getDimImpl(), (AbstractDimObject)this);
						dimversionimpl.parse(node);
						minDimVersion=dimversionimpl;
					}
			}

		/// <exception cref="com.minonex.dim.factory.DimParseException">
		/// com.minonex.dim.factory.DimParseException </exception>
		[JavaThrownExceptions("1;com/minonex/dim/factory/DimParseException;"), JavaFlags(4)]
		public override void validateParse(com.minonex.dim.factory.IDimXmlNode baseNode)
			{
				base.validateParse(baseNode);
				// A whitespace-only uuid such as "  " counts as missing and is reported with the
				// element's local name and "uuid". The emptiness test comes first, so blank values
				// get the missing-child message rather than the invalid-uuid one.
				if(dimUuid==null||StringImpl.length(StringImpl.trim(dimUuid))==0)
					{
						throw new com.minonex.dim.factory.DimParseException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "parseError.missingChild", new string[] { baseNode.getLocalName(), "uuid" }));
					}
				if(!DimUtils.isValidUuid(dimUuid))
					{
						throw new com.minonex.dim.factory.DimParseException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidUuidType", new string[] { "uuid", dimUuid }));
					}
				// The version is checked last, so an element missing both uuid and minVersion
				// reports the uuid.
				if(minDimVersion==null)
					{
						throw new com.minonex.dim.factory.DimParseException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "parseError.missingChild", new string[] { baseNode.getLocalName(), "minVersion" }));
					}
			}

		public virtual void setDimUuid(string dimUuid)
		{
			// Null and malformed values both raise the invalidUuidType message, naming the
			// parameter "dimUuid" and passing the rejected value.
			if (dimUuid == null || !com.minonex.dim.impl.DimUtils.isValidUuid(dimUuid))
				throw new java.lang.IllegalArgumentException(com.minonex.dim.impl.LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidUuidType", new string[] { "dimUuid", dimUuid }));
			this.dimUuid = dimUuid;
		}

		public virtual string getDimUuid()
			{
				return dimUuid;
			}

		public virtual void setMinimumDimVersion(string major, string minor)
			{
				// Each overload replaces the whole version object rather than editing the existing
				// one. Parts not passed are left to the DimVersionImpl constructor.
				minDimVersion=new DimVersionImpl(major, minor, getDimImpl(), (AbstractDimObject)this);
			}

		public virtual void setMinimumDimVersion(string major, string minor, string build)
			{
				minDimVersion=new DimVersionImpl(major, minor, build, getDimImpl(), (AbstractDimObject)this);
			}

		public virtual void setMinimumDimVersion(string major, string minor, string build, string revision)
			{
				minDimVersion=new DimVersionImpl(major, minor, build, revision, getDimImpl(), (AbstractDimObject)this);
			}

		public virtual IDimVersion getMinimumDimVersion()
			{
				return minDimVersion;
			}

		/// <exception cref="com.minonex.dim.factory.DimWriteException">
		/// com.minonex.dim.factory.DimWriteException </exception>
		[JavaFlags(4), JavaThrownExceptions("1;com/minonex/dim/factory/DimWriteException;")]
		public override void writeAttributes(com.minonex.dim.factory.IDimXmlTextWriter writer)
			{
				base.writeAttributes(writer);
				writer.writeRequiredAttributeString("uuid", dimUuid);
			}

		/// <exception cref="com.minonex.dim.factory.DimWriteException">
		/// com.minonex.dim.factory.DimWriteException </exception>
		[JavaFlags(4), JavaThrownExceptions("1;com/minonex/dim/factory/DimWriteException;")]
		public override void writeInternal(com.minonex.dim.factory.IDimXmlTextWriter writer)
			{
				base.writeInternal(writer);
				writer.writeStartElement("minVersion");
				// The version writes its own content inside the minVersion element opened here, so
				// the start and end calls must bracket it.
				minDimVersion.write(writer);
				writer.writeEndElement();
			}
		}
}
