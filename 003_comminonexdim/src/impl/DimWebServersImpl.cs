/*
 * Keeps the IIS virtual directory sets of the manifest's web servers section in a cache keyed by
 * uuid and moves them to and from XML. parse hands every named child node to
 * DimConfigurationSetFactory and stores only results of the IIS virtual directory set type; the
 * create, get, delete and list methods work on the same cache through inherited configuration set
 * helpers. shouldWrite reports whether the cache holds anything, and write emits one child element
 * per stored set.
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
	[JavaInterfaces( new string[]{"1;com/minonex/dim/IDimWebServers;"} )]
	public class DimWebServersImpl : AbstractDimConfigurableEntity
		, IDimWebServers
	{
		[JavaFlags( 0x19 )]
		public static string ELEMENT_NAME = "webServers";

		// parse stores only DimIISVirtualDirectorySetImpl entries here, and write casts each
		// element back to that type.
		private DimConfigurationSetCache virtualDirectorySetCache;
	
		[EditorBrowsable( System.ComponentModel.EditorBrowsableState.Never )]
		[JavaFlags( 0x8002 )]
		private void __javac_initflags__()
		{
			// Called from the constructor so the cache exists before parse or any accessor uses
			// it.
			this.virtualDirectorySetCache = new DimConfigurationSetCache();
		}

		[JavaFlags( 0x4 )]
		public DimWebServersImpl( DeveloperInstallationManifestImpl dim ) : base( dim )
		{
			this.__javac_initflags__();
		}

		[JavaFlags( 0x4 )]
		public override string getElementName()
		{
			return (string)"webServers";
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
					// Every named child is parsed, but a result of any other type is dropped here
					// without being stored.
					IDimConfigurationSet dataSet = DimConfigurationSetFactory.parseConfigurationSet( childNode, this.getDimImpl(), this );
					if( dataSet is DimIISVirtualDirectorySetImpl )
					{
						try
						{
							this.virtualDirectorySetCache.store( dataSet );
						}
						catch( DuplicateKeyException e )
						{
							// A uuid already in the cache aborts the parse, with the duplicate-key
							// exception kept as the cause.
							throw new DimParseException( (Throwable)e );
						}
					}
				}
			}
		}

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
		public virtual IDimIISVirtualDirectorySet createIISVirtualDirectorySet()
		{
			// Generates a fresh uuid and delegates to the overload below.
			return createIISVirtualDirectorySet(DimUtils.createUuid());
		}

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
		public virtual IDimIISVirtualDirectorySet createIISVirtualDirectorySet(string uuid)
		{
			try
			{
				// Any exception while building or storing the set is passed to
				// handleAsDuplicateKeyException; null is returned only if that call returns
				// normally.
				return (IDimIISVirtualDirectorySet)storeConfigurationSet(new DimIISVirtualDirectorySetImpl(uuid, this.getDimImpl(), this), this.virtualDirectorySetCache);
			}
			catch (System.Exception e)
			{
				handleAsDuplicateKeyException(java.lang.Throwable.wrap(e));
				return null;
			}
		}

		public virtual IDimIISVirtualDirectorySet getIISVirtualDirectorySet(string uuid)
		{
			return (IDimIISVirtualDirectorySet)this.virtualDirectorySetCache.retrieve(uuid);
		}

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DimException;")]
		public virtual void deleteIISVirtualDirectorySet(IDimIISVirtualDirectorySet set)
		{
			deleteConfigurationSet(set, this.virtualDirectorySetCache);
		}

		public virtual IDimIISVirtualDirectorySet[] getIISVirtualDirectorySets()
		{
			// The array is sized from the cache's current count, e.g. three stored sets give a
			// length-three array to fill.
			return (IDimIISVirtualDirectorySet[])getConfigurationSets(this.virtualDirectorySetCache, new IDimIISVirtualDirectorySet[this.virtualDirectorySetCache.size()]);
		}

		[JavaFlags( 0x4 )]
		public override bool shouldWrite()
		{
			bool invert = true;
			// XOR with true negates: an empty cache gives true ^ true = false, so nothing is
			// written; one stored set gives true.
			return (bool)( this.virtualDirectorySetCache.isEmpty() ^invert );
		}

		/** @exception com.minonex.dim.factory.DimWriteException  */
		[JavaFlags( 0x4 )]
		[JavaThrownExceptions( new string[]{"1;com/minonex/dim/factory/DimWriteException;"} )]
		public override void write( IDimXmlTextWriter writer )
		{
			// Each set writes inside its own start and end element, named by the set itself, in
			// the cache's enumeration order.
			var vdsEnum = this.virtualDirectorySetCache.elements();
			while( vdsEnum.hasMoreElements() )
			{
				var vds = (DimIISVirtualDirectorySetImpl)vdsEnum.nextElement();
				writer.writeStartElement( vds.getElementName() );
				vds.write( writer );
				writer.writeEndElement();
			}
		}
	}
}
