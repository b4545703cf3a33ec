/*
 * Holds the descriptive data of a .NET assembly: a scan-at-build mode, a name, a public key token,
 * an optional version and two flags. parse reads attributes and children into locals that start at
 * their defaults, then commits them all at once through configureObject. A parse that throws
 * therefore leaves the current values untouched, while a missing attribute or child resets its
 * value to the default. write emits the three attributes, then the name, version and
 * publicKeyToken children only when each is non-null.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
namespace com.minonex.dim.impl{
	[ComVisible(false), JavaFlags(32), JavaInterfaces("1;com/minonex/dim/IDimDotNetAssemblyInfo;")]
	public class DimDotNetAssemblyInfoImpl:AbstractDimObject,IDimDotNetAssemblyInfo
		{[JavaFlags(26)]
		private static DotNetScanAtBuildType DEFAULT_SCAN_AT_BUILD_TYPE_VALUE = DotNetScanAtBuildType.DEPENDENCIES_AND_PROPERTIES;
		[JavaFlags(26)]
		private static string DEFAULT_NAME_VALUE;
		[JavaFlags(26)]
		private static string DEFAULT_PUBLIC_KEY_TOKEN_VALUE;
		private const bool DEFAULT_ENABLE_COM_INTEROP_VALUE=false;
		private const bool DEFAULT_PRECOMPILE_ASSEMBLY_VALUE=false;
		private DotNetScanAtBuildType scanAtBuildType;
		private string name;
		private string publicKeyToken;
		private DimVersionImpl version;
		private bool enableCOMInterop;
		private bool precompileAssembly;
		[JavaFlags(4)]
		public DimDotNetAssemblyInfoImpl(DeveloperInstallationManifestImpl dim, AbstractDimObject parent):base(dim, parent)
			{
				this.initDimDotNetAssemblyInfoImpl();
				// scanAtBuildType here is the field that the init call just set to its default.
				this.configureObject(scanAtBuildType, DEFAULT_NAME_VALUE, DEFAULT_PUBLIC_KEY_TOKEN_VALUE, null, false, false);
			}

		private void configureObject(DotNetScanAtBuildType scanAtBuildType, string name, string publicKeyToken, DimVersionImpl version, bool enableCOMInterop, bool precompileAssembly)
			{
				this.scanAtBuildType=scanAtBuildType;
				this.name=name;
				this.publicKeyToken=publicKeyToken;
				this.version=version;
				this.enableCOMInterop=enableCOMInterop;
				this.precompileAssembly=precompileAssembly;
			}

		/// <exception cref="com.minonex.dim.factory.DimParseException">
		/// com.minonex.dim.factory.DimParseException </exception>
		[JavaFlags(4), JavaThrownExceptions("1;com/minonex/dim/factory/DimParseException;")]
		public override void parse(com.minonex.dim.factory.IDimXmlNode node)
			{
				// Each value starts at its default rather than at the current field. A manifest
				// without, say, enableCOMInterop resets that flag to false.
				DotNetScanAtBuildType dotNetScanAtBuildType=DEFAULT_SCAN_AT_BUILD_TYPE_VALUE;
				string name=DEFAULT_NAME_VALUE;
				string publicKeyToken=DEFAULT_PUBLIC_KEY_TOKEN_VALUE;
				DimVersionImpl version=null;
				bool enableCOMInterop=false;
				bool precompileAssembly=false;
				java.util.Enumeration enumeration=node.attributes();
				while(enumeration.hasMoreElements())
					{
						com.minonex.dim.factory.IDimXmlAttribute dimxmlattribute=(com.minonex.dim.factory.IDimXmlAttribute)enumeration.nextElement();
						string localname=dimxmlattribute.getLocalName();
						if(localname!=null)
							if(StringImpl.equals(localname, "scanAtBuild"))
								{
									string value=dimxmlattribute.getValue();
									// The value must exactly match the XML string of one of the
									// three types. Anything else, for example "all", throws with
									// the attribute name and the rejected value.
									if(StringImpl.equals(DotNetScanAtBuildType.DEPENDENCIES_AND_PROPERTIES.getXmlString(), value))
										dotNetScanAtBuildType=DotNetScanAtBuildType.DEPENDENCIES_AND_PROPERTIES;
									else
										if(StringImpl.equals(DotNetScanAtBuildType.PROPERTIES.getXmlString(), value))
										dotNetScanAtBuildType=DotNetScanAtBuildType.PROPERTIES;
									else
										if(StringImpl.equals(DotNetScanAtBuildType.NONE.getXmlString(), value))
										dotNetScanAtBuildType=DotNetScanAtBuildType.NONE;
									else
										{
											throw new com.minonex.dim.factory.DimParseException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "parseError.invalidEnumerationValue", new string[] { localname, value }));
										}
								}
							else
								if(StringImpl.equals(localname, "enableCOMInterop"))
								enableCOMInterop=DimUtils.convertStringToBoolean(dimxmlattribute.getValue());
							else
								if(StringImpl.equals(localname, "precompileAssembly"))
								precompileAssembly=DimUtils.convertStringToBoolean(dimxmlattribute.getValue());
					}
				// Only name, version and publicKeyToken children are read; others are ignored.
				// When a child repeats, the last one wins.
				java.util.Enumeration enumeration1=node.children();
				while(enumeration1.hasMoreElements())
					{
						com.minonex.dim.factory.IDimXmlNode dimxmlnode=(com.minonex.dim.factory.IDimXmlNode)enumeration1.nextElement();
						string localname1=dimxmlnode.getLocalName();
						if(localname1!=null)
							if(StringImpl.equals(localname1, "name"))
								name=dimxmlnode.getInnerText();
							else
								if(StringImpl.equals(localname1, "version"))
								{
									// A new version object is parsed for each version child, so
									// the old version is not reused.
									DimVersionImpl dimversionimpl1=new DimVersionImpl(getDimImpl(), (AbstractDimObject)this);
									dimversionimpl1.parse(dimxmlnode);
									version=dimversionimpl1;
								}
							else
								if(StringImpl.equals(localname1, "publicKeyToken"))
								publicKeyToken=dimxmlnode.getInnerText();
					}
				// All six values are committed together, only after both loops finish without
				// throwing.
				this.configureObject(dotNetScanAtBuildType, name, publicKeyToken, version, enableCOMInterop, precompileAssembly);
			}

		public virtual void setScanAtBuildType(DotNetScanAtBuildType scanAtBuildType)
		{
			// The scan type is an object reference, so null is rejected explicitly.
			if (scanAtBuildType == null)
				throw new java.lang.IllegalArgumentException(com.minonex.dim.impl.LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.null", new string[] { "scanAtBuildType" }));
			this.scanAtBuildType = scanAtBuildType;
		}

		public virtual DotNetScanAtBuildType getScanAtBuildType()
			{
				return scanAtBuildType;
			}

		public virtual void setName(string name)
		{
			// A whitespace-only name such as "  " is rejected, but an accepted name is stored
			// untrimmed.
			if (name == null || com.ms.vjsharp.lang.StringImpl.trim(name).Length == 0)
				throw new java.lang.IllegalArgumentException(com.minonex.dim.impl.LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.empty", new string[] { "name" }));
			this.name = name;
		}

		public virtual string getName()
			{
				return name;
			}

		/// <summary>
		/// Each overload replaces the version with a new object. Parts not passed are left to the
		/// DimVersionImpl constructor.
		/// </summary>
		public virtual void setVersion(string major, string minor)
			{
				version=new DimVersionImpl(major, minor, getDimImpl(), (AbstractDimObject)this);
			}

		public virtual void setVersion(string major, string minor, string build)
			{
				version=new DimVersionImpl(major, minor, build, getDimImpl(), (AbstractDimObject)this);
			}

		public virtual void setVersion(string major, string minor, string build, string revision)
			{
				version=new DimVersionImpl(major, minor, build, revision, getDimImpl(), (AbstractDimObject)this);
			}

		public virtual IDimVersion getVersion()
			{
				return version;
			}

		public virtual void removeVersion()
			{
				// A null version makes write skip the version element.
				version=null;
			}

		public virtual bool isEnableCOMInterop()
			{
				return enableCOMInterop;
			}

		public virtual void setEnableCOMInterop(bool enableCOMInterop)
			{
				this.enableCOMInterop=enableCOMInterop;
			}

		public virtual bool isPrecompileAssembly()
			{
				return precompileAssembly;
			}

		public virtual void setPrecompileAssembly(bool precompileAssembly)
			{
				this.precompileAssembly=precompileAssembly;
			}

		public virtual void setPublicKeyToken(string publicKeyToken)
		{
			// No check is made: null clears the token, and write then omits the publicKeyToken
			// child.
			this.publicKeyToken = publicKeyToken;
		}

		public virtual string getPublicKeyToken()
			{
				return publicKeyToken;
			}

		/// <exception cref="com.minonex.dim.factory.DimWriteException">
		/// com.minonex.dim.factory.DimWriteException </exception>
		[JavaFlags(4), JavaThrownExceptions("1;com/minonex/dim/factory/DimWriteException;")]
		public override void write(com.minonex.dim.factory.IDimXmlTextWriter writer)
			{
				// scanAtBuild is always written, using the type's own XML string, which parse
				// matches against when reading.
				writer.writeRequiredAttributeString("scanAtBuild", scanAtBuildType.getXmlString());
				// The third argument is the default value false, as in parse.
				writer.writeAttributeBoolean("enableCOMInterop", enableCOMInterop, false);
				writer.writeAttributeBoolean("precompileAssembly", precompileAssembly, false);
				// Children are written in the order name, version, publicKeyToken. parse accepts
				// them in any order.
				if(name!=null)
					{
						writer.writeStartElement("name");
						writer.writeString(name);
						writer.writeEndElement();
					}
				if(version!=null)
					{
						writer.writeStartElement("version");
						version.write(writer);
						writer.writeEndElement();
					}
				if(publicKeyToken!=null)
					{
						writer.writeStartElement("publicKeyToken");
						writer.writeString(publicKeyToken);
						writer.writeEndElement();
					}
			}

		[EditorBrowsable(EditorBrowsableState.Never), JavaFlags(32770)]
		private void initDimDotNetAssemblyInfoImpl()
			{
				scanAtBuildType=DEFAULT_SCAN_AT_BUILD_TYPE_VALUE;
				name=DEFAULT_NAME_VALUE;
				publicKeyToken=DEFAULT_PUBLIC_KEY_TOKEN_VALUE;
				version=null;
				enableCOMInterop=false;
				precompileAssembly=false;
			}
		}
}
