/*
 * Describes a .NET assembly entry in the manifest. Its file is not held in a field: it lives as a
 * reference in the shared file cache, keyed by this object. Parsing queues the file's reference
 * id, sets a flag, and builds the assembly info and installer-class info from child elements.
 * validateParse requires both the file attribute and an assemblyInfo child. Writing reads the file
 * back from the cache to emit its ref id, then writes assemblyInfo, and writes installer-class
 * info only when it has content. setAssemblyFile and delete drop the current cache reference so
 * the old file does not stay linked.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
namespace com.minonex.dim.impl{
	[ComVisible(false), JavaFlags(32), JavaInterfaces("1;com/minonex/dim/IDimDotNetAssembly;")]
	public class DimDotNetAssemblyImpl:AbstractDimFileSet,IDimDotNetAssembly
		{[JavaFlags(25)]
		public static string ELEMENT_NAME = "dotNetAssembly";
		/// <summary>
		/// Matches the default value passed to writeAttributeBoolean for containsInstallerClass.
		/// </summary>
		private const bool DEFAULT_CONTAINS_INSTALLER_CLASS_VALUE=false;
		/// <summary>
		/// Set only when parseAttribute accepts a non-blank dotNetAssemblyFile value. validateParse
		/// relies on this flag rather than on the file cache.
		/// </summary>
		private bool parsedAssemblyFile;
		private DimDotNetAssemblyInfoImpl assemblyInfo;
		private DimDotNetAssemblyInstallerClassInfoImpl installerClassInfo;
		private bool containsInstallerClass;
		[JavaFlags(4)]
		public DimDotNetAssemblyImpl(DeveloperInstallationManifestImpl dim, AbstractDimObject parent):base(dim, parent)
			{
				this.initDimDotNetAssemblyImpl();
				// The parsing constructor leaves assemblyInfo null, so validateParse can detect a
				// missing assemblyInfo child. Installer-class info gets an empty default because
				// that child is optional.
				installerClassInfo=new DimDotNetAssemblyInstallerClassInfoImpl(dim, this);
			}

		[JavaFlags(4)]
		public DimDotNetAssemblyImpl(string uuid, DeveloperInstallationManifestImpl dim, AbstractDimObject parent):base(uuid, dim, parent)
			{
				this.initDimDotNetAssemblyImpl();
				// The programmatic constructor creates both info objects, so an assembly built in
				// code always has assemblyInfo to write.
				this.configureObject(new DimDotNetAssemblyInfoImpl(dim, (AbstractDimObject)this), new DimDotNetAssemblyInstallerClassInfoImpl(dim, (AbstractDimObject)this));
			}

		[JavaFlags(4)]
		public override string getElementName()
			{
				return "dotNetAssembly";
			}

		private void configureObject(DimDotNetAssemblyInfoImpl assemblyInfo, DimDotNetAssemblyInstallerClassInfoImpl installerClassInfo)
			{
				this.assemblyInfo=assemblyInfo;
				this.installerClassInfo=installerClassInfo;
			}

		/// <exception cref="com.minonex.dim.factory.DimParseException">
		/// com.minonex.dim.factory.DimParseException </exception>
		[JavaThrownExceptions("1;com/minonex/dim/factory/DimParseException;"), JavaFlags(4)]
		public override void parseAttribute(com.minonex.dim.factory.IDimXmlAttribute attrib)
			{
				base.parseAttribute(attrib);
				string localname=attrib.getLocalName();
				if(localname!=null)
					if(StringImpl.equals(localname, "dotNetAssemblyFile"))
						{
							string text=attrib.getValue();
							// A blank file value is rejected at once during attribute parsing, not
							// later in validateParse.
							if(text==null||StringImpl.length(StringImpl.trim(text))==0)
								{
									throw new com.minonex.dim.factory.DimParseException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "parseError.missingAttribute", new string[] { "dotNetAssembly", "dotNetAssemblyFile" }));
								}
							// The value is handed to the file cache as a queued reference, linked
							// to this assembly, not as a file object. getAssemblyFile later reads
							// it back from the same cache.
							getFileCache().queueFileReference(text, (IDimDotNetAssembly)this);
							parsedAssemblyFile=true;
						}
					else
						if(StringImpl.equals(localname, "containsInstallerClass"))
						containsInstallerClass=DimUtils.convertStringToBoolean(attrib.getValue());
			}

		/// <exception cref="com.minonex.dim.factory.DimParseException">
		/// com.minonex.dim.factory.DimParseException </exception>
		[JavaFlags(4), JavaThrownExceptions("1;com/minonex/dim/factory/DimParseException;")]
		public override void parseChildNode(com.minonex.dim.factory.IDimXmlNode node)
			{
				base.parseChildNode(node);
				string localname=node.getLocalName();
				if(localname!=null)
					if(StringImpl.equals(localname, "assemblyInfo"))
						{
							// The new info object is assigned only after its parse returns, so a
							// failed parse leaves the earlier value in place. A repeated child
							// replaces the earlier one.
							DimDotNetAssemblyInfoImpl dimdotnetassemblyinfoimpl=new DimDotNetAssemblyInfoImpl(getDimImpl(), (AbstractDimObject)this);
							dimdotnetassemblyinfoimpl.parse(node);
							assemblyInfo=dimdotnetassemblyinfoimpl;
						}
					else
					if(StringImpl.equals(localname, "installerClassInfo"))
					{
						DimDotNetAssemblyInstallerClassInfoImpl dimdotnetassemblyinstallerclassinfoimpl=new DimDotNetAssemblyInstallerClassInfoImpl(getDimImpl(), (AbstractDimObject)this);
						dimdotnetassemblyinstallerclassinfoimpl.parse(node);
						installerClassInfo=dimdotnetassemblyinstallerclassinfoimpl;
					}
			}

		/// <exception cref="com.minonex.dim.factory.DimParseException">
		/// com.minonex.dim.factory.DimParseException </exception>
		[JavaFlags(4), JavaThrownExceptions("1;com/minonex/dim/factory/DimParseException;")]
		public override void validateParse(com.minonex.dim.factory.IDimXmlNode baseNode)
			{
				base.validateParse(baseNode);
				string localname=baseNode.getLocalName();
				// The file attribute is checked before assemblyInfo, so an element missing both
				// reports the file attribute.
				if(!parsedAssemblyFile)
					{
						throw new com.minonex.dim.factory.DimParseException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "parseError.missingAttribute", new string[] { localname, "dotNetAssemblyFile" }));
					}
				if(assemblyInfo==null)
					{
						throw new com.minonex.dim.factory.DimParseException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "parseError.missingChild", new string[] { localname, "assemblyInfo" }));
					}
			}

		/// <exception cref="com.minonex.dim.DimException">
		/// com.minonex.dim.DimException </exception>
		[JavaThrownExceptions("1;com/minonex/dim/DimException;"), JavaFlags(4)]
		public override void delete()
			{
				// The cache reference is removed before the base delete runs, so the file is no
				// longer linked to this assembly.
				this.removeAssemblyFileInternal();
				base.delete();
			}

		public virtual void setAssemblyFile(IDimFile assemblyFile)
			{
				// Null is rejected before the old reference is removed, so a failed call keeps the
				// current file.
				if(assemblyFile==null)
					throw new java.lang.IllegalArgumentException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.null", new string[]{"assemblyFile"}));
				removeAssemblyFileInternal();
				getFileCache().addReference(assemblyFile, (IDimDotNetAssembly)this);
			}

		public virtual IDimFile getAssemblyFile()
			{
				return getAssemblyFileInternal();
			}

		private IDimFile getAssemblyFileInternal()
			{
				IDimFile dimfile=null;
				// Only the first referenced file is returned. An empty array gives null.
				IDimFile[] referencedFiles=getFileCache().getReferencedFiles((IDimDotNetAssembly)this);
				if(referencedFiles.Length>0)
					dimfile=referencedFiles[0];
				return dimfile;
			}

		private void removeAssemblyFileInternal()
			{
				IDimFile assemblyFileInternal=this.getAssemblyFileInternal();
				if(assemblyFileInternal!=null)
					getFileCache().removeReference(assemblyFileInternal, (IDimDotNetAssembly)this);
			}

		public virtual IDimDotNetAssemblyInfo getAssemblyInfo()
			{
				return assemblyInfo;
			}

		public virtual bool isContainsInstallerClass()
			{
				return containsInstallerClass;
			}

		public virtual void setContainsInstallerClass(bool containsInstallerClass)
			{
				this.containsInstallerClass=containsInstallerClass;
			}

		public virtual IDimDotNetAssemblyInstallerClassInfo getInstallerClassInfo()
			{
				return installerClassInfo;
			}

		/// <exception cref="com.minonex.dim.factory.DimWriteException">
		/// com.minonex.dim.factory.DimWriteException </exception>
		[JavaFlags(4), JavaThrownExceptions("1;com/minonex/dim/factory/DimWriteException;")]
		public override void writeAttributes(com.minonex.dim.factory.IDimXmlTextWriter writer)
			{
				base.writeAttributes(writer);
				IDimFile assemblyFileInternal=this.getAssemblyFileInternal();
				// The file's ref id is written, the same kind of value that parseAttribute queued
				// when reading.
				writer.writeRequiredAttributeString("dotNetAssemblyFile", assemblyFileInternal.getRefId());
				// The third argument is the default value false, matching
				// DEFAULT_CONTAINS_INSTALLER_CLASS_VALUE.
				writer.writeAttributeBoolean("containsInstallerClass", containsInstallerClass, false);
			}

		/// <exception cref="com.minonex.dim.factory.DimWriteException">
		/// com.minonex.dim.factory.DimWriteException </exception>
		[JavaThrownExceptions("1;com/minonex/dim/factory/DimWriteException;"), JavaFlags(4)]
		public override void writeInternal(com.minonex.dim.factory.IDimXmlTextWriter writer)
			{
				base.writeInternal(writer);
				// assemblyInfo is always written, because validateParse and the programmatic
				// constructor both require it.
				writer.writeStartElement("assemblyInfo");
				assemblyInfo.write(writer);
				writer.writeEndElement();
				// Installer-class info is written only when its own shouldWrite reports content,
				// so empty arguments produce no element at all.
				if(installerClassInfo!=null&&installerClassInfo.shouldWrite())
					{
						writer.writeStartElement("installerClassInfo");
						installerClassInfo.write(writer);
						writer.writeEndElement();
					}
			}

		[EditorBrowsable(EditorBrowsableState.Never), JavaFlags(32770)]
		private void initDimDotNetAssemblyImpl()
			{
				// These flags are reset before the constructor body assigns the info objects.
				parsedAssemblyFile=false;
				containsInstallerClass=false;
			}
		}
}
