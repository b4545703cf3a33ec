/*
 * Keeps the registry data sets of the manifest's Windows registry section in a cache keyed by uuid
 * and maps them to and from XML. parse sends each named child to DimConfigurationSetFactory and
 * keeps only DimWindowsRegistryDataSetImpl results; the create, get, delete and list methods work
 * on the same cache through inherited helpers. Nothing is written when the cache is empty;
 * otherwise write emits one element per data set.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;
using java.lang;
using java.util;
using com.minonex.dim;
using com.minonex.dim.factory;
using com.ms.vjsharp.cor;

namespace com.minonex.dim.impl
{
	[JavaFlags( 0x20 )]
	[ComVisible( false )]
	[JavaInterfaces( new string[]{"1;com/minonex/dim/IDimWindowsRegistry;"} )]
	public class DimWindowsRegistryImpl : AbstractDimConfigurableEntity
		, IDimWindowsRegistry
	{
		[JavaFlags( 0x19 )]
		public static string ELEMENT_NAME = "windowsRegistry";

		// Filled by parse and the create methods; write casts every element to
		// DimWindowsRegistryDataSetImpl.
		private DimConfigurationSetCache dataSetCache;
	
		[EditorBrowsable( System.ComponentModel.EditorBrowsableState.Never )]
		[JavaFlags( 0x8002 )]
		private void __javac_initflags__()
		{
			// Called from the constructor so the cache exists before parse or any accessor uses
			// it.
			this.dataSetCache = new DimConfigurationSetCache();
		}

		[JavaFlags( 0x4 )]
		public DimWindowsRegistryImpl( DeveloperInstallationManifestImpl dim ) : base( dim )
		{
			this.__javac_initflags__();
		}

		[JavaFlags( 0x4 )]
		public override string getElementName()
		{
			return (string)"windowsRegistry";
		}

		/** @exception com.minonex.dim.factory.DimParseException  */
		[JavaFlags( 0x4 )]
		[JavaThrownExceptions( new string[]{"1;com/minonex/dim/factory/DimParseException;"} )]
		public override void parse( IDimXmlNode node )
		{
			var children = node.children();
			while( children.hasMoreElements() )
			{
				var childNode = (IDimXmlNode)children.nextElement();
				string localName = childNode.getLocalName();
				if( localName != null )
				{
					// Every named child is parsed, including ones that turn out not to be registry
					// data sets; those are not stored.
					IDimConfigurationSet dataSet = DimConfigurationSetFactory.parseConfigurationSet( childNode, this.getDimImpl(), this );
					try
					{
						if( dataSet is DimWindowsRegistryDataSetImpl )
						{
							this.dataSetCache.store( dataSet );
						}
					}
					catch( DuplicateKeyException e )
					{
						// A second data set with an already stored uuid ends the parse, keeping
						// the duplicate-key exception as cause.
						throw new DimParseException( (Throwable)e );
					}
				}
			}
		}

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
		public virtual IDimWindowsRegistryDataSet createWindowsRegistryDataSet(string sourceRegFile)
		{
			// A new uuid is generated for each call.
			return createWindowsRegistryDataSet(DimUtils.createUuid(), sourceRegFile);
		}

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
		public virtual IDimWindowsRegistryDataSet createWindowsRegistryDataSet(string uuid, string sourceRegFile)
		{
			try
			{
				// The data set constructor does not check sourceRegFile; any exception while
				// building or storing goes to handleAsDuplicateKeyException, and null is returned
				// only if that call returns normally.
				return (IDimWindowsRegistryDataSet)storeConfigurationSet(new DimWindowsRegistryDataSetImpl(uuid, sourceRegFile, this.getDimImpl(), this), this.dataSetCache);
			}
			catch (System.Exception e)
			{
				handleAsDuplicateKeyException(java.lang.Throwable.wrap(e));
				return null;
			}
		}

		public virtual IDimWindowsRegistryDataSet getWindowsRegistryDataSet(string uuid)
		{
			return (IDimWindowsRegistryDataSet)this.dataSetCache.retrieve(uuid);
		}

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DimException;")]
		public virtual void deleteWindowsRegistryDataSet(IDimWindowsRegistryDataSet set)
		{
			deleteConfigurationSet(set, this.dataSetCache);
		}

		public virtual IDimWindowsRegistryDataSet[] getWindowsRegistryDataSets()
		{
			// Sized to the current count, e.g. two stored data sets give a two-element array.
			return (IDimWindowsRegistryDataSet[])getConfigurationSets(this.dataSetCache, new IDimWindowsRegistryDataSet[this.dataSetCache.size()]);
		}

		[JavaFlags( 0x4 )]
		public override bool shouldWrite()
		{
			bool invert = true;
			// Same as !isEmpty(): an empty cache gives true ^ true = false, so the section is
			// skipped.
			return (bool)( this.dataSetCache.isEmpty() ^invert );
		}

		/** @exception com.minonex.dim.factory.DimWriteException  */
		[JavaFlags( 0x4 )]
		[JavaThrownExceptions( new string[]{"1;com/minonex/dim/factory/DimWriteException;"} )]
		public override void write( IDimXmlTextWriter writer )
		{
			var dataSetEnum = this.dataSetCache.elements();
			while( dataSetEnum.hasMoreElements() )
			{
				// Each data set writes its own content between a start and end element named by
				// its getElementName.
				var dataSet = (DimWindowsRegistryDataSetImpl)dataSetEnum.nextElement();
				writer.writeStartElement( dataSet.getElementName() );
				dataSet.write( writer );
				writer.writeEndElement();
			}
		}
	}
}
