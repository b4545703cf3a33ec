/*
 * Wraps the argument list for an assembly's installer class, read from an arguments child and
 * written back only when the arguments have content. The owning assembly calls shouldWrite before
 * opening an installerClassInfo element, and write applies the same test itself.
 */
using System.Runtime.InteropServices;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
namespace com.minonex.dim.impl{
	[ComVisible(false), JavaFlags(32), JavaInterfaces("1;com/minonex/dim/IDimDotNetAssemblyInstallerClassInfo;")]
	public class DimDotNetAssemblyInstallerClassInfoImpl:AbstractDimObject,IDimDotNetAssemblyInstallerClassInfo
		{
		private DimInstallerClassArgumentsImpl installerClassArgs;
		[JavaFlags(4)]
		public DimDotNetAssemblyInstallerClassInfoImpl(DeveloperInstallationManifestImpl dim, AbstractDimObject parent):base(dim, parent)
			{
				// Every instance starts with an empty argument object, so a fresh instance never
				// returns null from getInstallerClassArguments.
				this.configureObject(new DimInstallerClassArgumentsImpl(dim, (AbstractDimObject)this));
			}

		private void configureObject(DimInstallerClassArgumentsImpl installerClassArgs)
			{
				this.installerClassArgs=installerClassArgs;
			}

		/// <exception cref="com.minonex.dim.factory.DimParseException">
		/// com.minonex.dim.factory.DimParseException </exception>
		[JavaThrownExceptions("1;com/minonex/dim/factory/DimParseException;"), JavaFlags(4)]
		public override void parse(com.minonex.dim.factory.IDimXmlNode node)
			{
				// A new argument object is built on each parse and replaces the current one at the
				// end. Every arguments child is parsed into this same object, and with no such
				// child it stays empty.
				DimInstallerClassArgumentsImpl dimInstallerClassArgumentsImpl=new DimInstallerClassArgumentsImpl(getDimImpl(), (AbstractDimObject)this);
				java.util.Enumeration enumeration=node.children();
				while(enumeration.hasMoreElements())
					{
						com.minonex.dim.factory.IDimXmlNode dimxmlnode=(com.minonex.dim.factory.IDimXmlNode)enumeration.nextElement();
						string localname=dimxmlnode.getLocalName();
						if(localname!=null&&StringImpl.equals(localname, "arguments"))
							dimInstallerClassArgumentsImpl.parse(dimxmlnode);
					}
				this.configureObject(dimInstallerClassArgumentsImpl);
			}

		public virtual IDimInstallerClassArguments getInstallerClassArguments()
			{
				return installerClassArgs;
			}

		[JavaFlags(4)]
		public override bool shouldWrite()
			{
				// num is 1 only when arguments exist and report content; the result is just that
				// condition as a boolean.
				int num;
				if(installerClassArgs==null||!installerClassArgs.shouldWrite())
					num=0;
				else
					num=1;
				return num!=0;
			}

		/// <exception cref="com.minonex.dim.factory.DimWriteException">
		/// com.minonex.dim.factory.DimWriteException </exception>
		[JavaThrownExceptions("1;com/minonex/dim/factory/DimWriteException;"), JavaFlags(4)]
		public override void write(com.minonex.dim.factory.IDimXmlTextWriter writer)
			{
				// Same test as shouldWrite, so calling write on empty arguments produces no
				// output.
				if(installerClassArgs!=null&&installerClassArgs.shouldWrite())
					{
						writer.writeStartElement("arguments");
						installerClassArgs.write(writer);
						writer.writeEndElement();
					}
			}
		}
}
