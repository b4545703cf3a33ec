/*
 * Describes one Windows registry data set: a required sourceRegFile value and an optional link to
 * a file entry held in the manifest's file cache. The link is kept two ways: parsing records only
 * the file's reference id and queues it with the file cache, and getAssociatedFileInternal later
 * resolves that id to an IDimFile by searching the files the cache lists for this set, caching the
 * match. Setting, removing or deleting keeps the file cache's references in step with the link.
 * sourceRegFile travels as a child element and the link as an associatedFile attribute.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using java.lang;
using java.util;
using com.minonex.dim;
using com.minonex.dim.factory;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;

namespace com.minonex.dim.impl
{
	[JavaFlags( 0x20 )]
	[ComVisible( false )]
	[JavaInterfaces( new string[]{"1;com/minonex/dim/IDimWindowsRegistryDataSet;"} )]
	public class DimWindowsRegistryDataSetImpl : AbstractDimConfigurationSet
		, IDimWindowsRegistryDataSet
	{
		[JavaFlags( 0x19 )]
		public static string ELEMENT_NAME = "windowsRegistryDataSet";

		// validateParse and setSourceRegFile reject null or whitespace-only values for this field.
		private string sourceRegFile;
		// Reference id of the linked file; it can be set while associatedFile is still null, until
		// a lookup resolves it.
		private string associatedFileRefId;
		private IDimFile associatedFile;

		[JavaFlags( 0x4 )]
		public DimWindowsRegistryDataSetImpl( DeveloperInstallationManifestImpl dim, AbstractDimObject parent ) : base( "", dim, parent )
		{
			this.__javac_initflags__();
		}

		[JavaFlags( 0x4 )]
		public DimWindowsRegistryDataSetImpl( string uuid, string sourceRegFile, DeveloperInstallationManifestImpl dim, AbstractDimObject parent ) : base( uuid, dim, parent )
		{
			this.__javac_initflags__();
			this.sourceRegFile = sourceRegFile;
		}

		[JavaFlags( 0x4 )]
		public override string getElementName()
		{
			return (string)"windowsRegistryDataSet";
		}

		/** @exception com.minonex.dim.factory.DimParseException  */
		[JavaThrownExceptions( new string[]{"1;com/minonex/dim/factory/DimParseException;"} )]
		[JavaFlags( 0x4 )]
		public override void parseAttribute( IDimXmlAttribute attrib )
		{
			base.parseAttribute( attrib );
			string name = attrib.getLocalName();
			if( "associatedFile".Equals( name ) )
			{
				string fileName = attrib.getValue();
				// An empty or blank associatedFile attribute is a parse error naming this element.
				if( fileName == null || StringImpl.trim( fileName ).Length == 0 )
				{
					throw new DimParseException( LocalizedStringResolver.resolve( "com.minonex.dim.i18n.DimResources", "parseError.emptyAttribute", new string[]{ this.getElementName(), "associatedFile" } ) );
				}
				// The file cache learns of the reference now, while the IDimFile itself is looked
				// up later by this id.
				this.getFileCache().queueFileReference( fileName, (IDimWindowsRegistryDataSet)this );
				this.associatedFileRefId = fileName;
			}
		}

		/** @exception com.minonex.dim.factory.DimParseException  */
		[JavaThrownExceptions( new string[]{"1;com/minonex/dim/factory/DimParseException;"} )]
		[JavaFlags( 0x4 )]
		public override void parseChildNode( IDimXmlNode child )
		{
			base.parseChildNode( child );
			string name = child.getLocalName();
			if( "sourceRegFile".Equals( name ) )
			{
				// Taken as the child's inner text without trimming; validateParse checks it after
				// all children are read.
				this.sourceRegFile = child.getInnerText();
			}
		}

		/** @exception com.minonex.dim.factory.DimParseException  */
		[JavaThrownExceptions( new string[]{"1;com/minonex/dim/factory/DimParseException;"} )]
		[JavaFlags( 0x4 )]
		public override void validateParse( IDimXmlNode baseNode )
		{
			base.validateParse( baseNode );
			if( this.sourceRegFile == null || StringImpl.trim( this.sourceRegFile ).Length == 0 )
			{
				throw new DimParseException( LocalizedStringResolver.resolve( "com.minonex.dim.i18n.DimResources", "parseError.missingChild", new string[]{ this.getElementName(), "sourceRegFile" } ) );
			}
		}

		/** @exception com.minonex.dim.DimException  */
		[JavaThrownExceptions( new string[]{"1;com/minonex/dim/DimException;"} )]
		[JavaFlags( 0x4 )]
		public override void delete()
		{
			// The file reference is released after the base deletion, so if base.delete throws,
			// the reference stays in place.
			base.delete();
			this.removeAssociatedFileInternal();
		}

		public virtual void setAssociatedFile(IDimFile file)
		{
			if (file == null)
				throw new java.lang.IllegalArgumentException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.null", new string[] { "file" }));
			// Releases the previous file's reference first, so replacing a link does not leave the
			// old file referenced by this set.
			removeAssociatedFileInternal();
			getFileCache().addReference(file, (IDimWindowsRegistryDataSet)this);
			associatedFileRefId = file.getRefId();
			associatedFile = file;
		}

		public virtual IDimFile getAssociatedFile()
		{
			return getAssociatedFileInternal();
		}

		public virtual void removeAssociatedFile()
		{
			removeAssociatedFileInternal();
		}

		public virtual void setSourceRegFile( string sourceRegFile )
		{
			if( sourceRegFile == null || StringImpl.trim( sourceRegFile ).Length == 0 )
			{
				throw new java.lang.IllegalArgumentException( LocalizedStringResolver.resolve( "com.minonex.dim.i18n.DimResources", "invalidParameter.empty", new string[]{ "sourceRegFile" } ) );
			}
			this.sourceRegFile = sourceRegFile;
		}

		public virtual string getSourceRegFile()
		{
			return this.sourceRegFile;
		}

		private IDimFile getAssociatedFileInternal()
		{
			// Resolves only once: after a match is cached, later calls return it without asking
			// the file cache.
			if( this.associatedFile == null )
			{
				var files = this.getFileCache().getReferencedFiles( (IDimWindowsRegistryDataSet)this );
				// Stops at the first file whose ref id equals associatedFileRefId; with no match
				// or a null list, associatedFile stays null and null is returned.
				for( int i = 0; this.associatedFile == null && files != null && i < files.Length; i++ )
				{
					var file = files[ i ];
					string refId = file.getRefId();
					if( refId != null && refId.Equals( this.associatedFileRefId ) )
					{
						this.associatedFile = file;
					}
				}
			}
			return (IDimFile)this.associatedFile;
		}

		private void removeAssociatedFileInternal()
		{
			// Resolving first lets a link known only by its ref id still have its reference
			// released.
			var f = this.getAssociatedFileInternal();
			if( f != null )
			{
				this.getFileCache().removeReference( f, (IDimWindowsRegistryDataSet)this );
			}
			// associatedFileRefId is left unchanged; only the resolved object is cleared.
			this.associatedFile = null;
		}

		/** @exception com.minonex.dim.factory.DimWriteException  */
		[JavaThrownExceptions( new string[]{"1;com/minonex/dim/factory/DimWriteException;"} )]
		[JavaFlags( 0x4 )]
		public override void writeAttributes( IDimXmlTextWriter writer )
		{
			base.writeAttributes( writer );
			// The attribute is written only when the link resolves to a file, using that file's
			// current ref id.
			var f = this.getAssociatedFileInternal();
			if( f != null )
			{
				writer.writeRequiredAttributeString( "associatedFile", f.getRefId() );
			}
		}

		/** @exception com.minonex.dim.factory.DimWriteException  */
		[JavaThrownExceptions( new string[]{"1;com/minonex/dim/factory/DimWriteException;"} )]
		[JavaFlags( 0x4 )]
		public override void writeInternal( IDimXmlTextWriter writer )
		{
			base.writeInternal( writer );
			// sourceRegFile goes out as a child element after the base content, the form
			// parseChildNode reads back.
			writer.writeStartElement( "sourceRegFile" );
			writer.writeString( this.sourceRegFile );
			writer.writeEndElement();
		}

		[EditorBrowsable( System.ComponentModel.EditorBrowsableState.Never )]
		[JavaFlags( 0x8002 )]
		private void __javac_initflags__()
		{
			this.associatedFile = null;
		}
	}
}
