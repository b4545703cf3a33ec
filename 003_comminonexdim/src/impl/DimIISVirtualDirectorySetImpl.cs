/*
 * Keeps a collection of virtual directory objects inside a configuration set, keyed by each
 * directory's name through the nested VirtualDirectoryCache. parseChildNode builds and stores a
 * directory for each IISVirtualDirectory child, createIISVirtualDirectory adds one from code, and
 * writeInternal writes each one back inside an IISVirtualDirectory element. Deletion has two
 * steps: validateDeletion gives the base and every directory a chance to object, then delete tears
 * down the base and each directory and empties the cache.
 */
using System;
using System.Collections;
using System.ComponentModel;

using com.minonex.dim;
using com.ms.vjsharp.lang;
using com.minonex.dim.factory;

namespace com.minonex.dim.impl
{
	public class DimIISVirtualDirectorySetImpl : AbstractDimConfigurationSet, IDimIISVirtualDirectorySet
	{
		public static readonly string ELEMENT_NAME = "IISVirtualDirectorySet";

		private DimIISVirtualDirectorySetImpl.VirtualDirectoryCache virtualDirectoryCache;

		public DimIISVirtualDirectorySetImpl(DeveloperInstallationManifestImpl dim, AbstractDimObject parent) : base("", dim, parent)
		{
			this.InstanceConstructionHelper();
		}

		public DimIISVirtualDirectorySetImpl(string uuid, DeveloperInstallationManifestImpl dim, AbstractDimObject parent) : base(uuid, dim, parent)
		{
			this.InstanceConstructionHelper();
		}

		public override string getElementName()
		{
			return "IISVirtualDirectorySet";
		}

		public override void parseChildNode(IDimXmlNode node)
		{
			// The base class handles the node first; this override adds only IISVirtualDirectory
			// elements and leaves other names to the base.
			base.parseChildNode(node);
			string localName = node.getLocalName();
			if (localName != null && StringImpl.equals(localName, "IISVirtualDirectory"))
			{
				DimIISVirtualDirectoryImpl dimImpl = new DimIISVirtualDirectoryImpl(base.getDimImpl(), this);
				dimImpl.parse(node);
				try
				{
					// A second directory whose name is already stored makes store throw
					// DuplicateKeyException, which is rethrown as DimParseException so parse
					// failures surface as a single exception type.
					this.virtualDirectoryCache.store(dimImpl);
				}
				catch (DuplicateKeyException duplicateKeyException)
				{
					throw new DimParseException(duplicateKeyException);
				}
			}
		}

		public override void validateDeletion()
		{
			base.validateDeletion();
			java.util.Enumeration enumerator = this.virtualDirectoryCache.elements();
			while (enumerator.hasMoreElements())
			{
				((DimIISVirtualDirectoryImpl)enumerator.nextElement()).validateDeletion();
			}
		}

		public override void delete()
		{
			base.delete();
			java.util.Enumeration enumerator = this.virtualDirectoryCache.elements();
			while (enumerator.hasMoreElements())
			{
				((DimIISVirtualDirectoryImpl)enumerator.nextElement()).delete();
			}
			this.virtualDirectoryCache.clear();
		}

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
		public virtual IDimIISVirtualDirectory createIISVirtualDirectory(string name, string targetLocation)
		{
			try
			{
				// The name becomes the cache key, so it must be non-blank; targetLocation may be
				// empty but not null, the same rule as setTargetLocation.
				if (name == null || com.ms.vjsharp.lang.StringImpl.trim(name).Length == 0)
					throw new java.lang.IllegalArgumentException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.empty", new string[] { "name" }));
				if (targetLocation == null)
					throw new java.lang.IllegalArgumentException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.null", new string[] { "targetLocation" }));
				DimIISVirtualDirectoryImpl obj = new DimIISVirtualDirectoryImpl(name, targetLocation, getDimImpl(), this);
				virtualDirectoryCache.store(obj);
				return obj;
			}
			catch (System.Exception e)
			{
				// Every exception, including the argument checks, passes through
				// handleAsDuplicateKeyException; null is returned only if that call returns
				// instead of throwing.
				handleAsDuplicateKeyException(java.lang.Throwable.wrap(e));
				return null;
			}
		}
		
		public virtual IDimIISVirtualDirectory getIISVirtualDirectory(string name)
		{
			return (IDimIISVirtualDirectory)virtualDirectoryCache.retrieve(name);
		}
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DimException;")]
		public virtual void deleteIISVirtualDirectory(IDimIISVirtualDirectory virtualDirectory)
		{
			try
			{
				if (virtualDirectory != null)
				{
					// Only directories held by this set can be deleted. validateDeletion runs
					// before removal, so a refusal leaves the cache unchanged.
					if (!virtualDirectoryCache.contains(virtualDirectory))
						throw new DimException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "cache.deleteError.notOwner"));
					((AbstractDimObject)virtualDirectory).validateDeletion();
					virtualDirectoryCache.remove(virtualDirectory);
					((AbstractDimObject)virtualDirectory).delete();
				}
			}
			catch (System.Exception e)
			{
				handleAsDimException(java.lang.Throwable.wrap(e));
			}
		}
		
		public virtual IDimIISVirtualDirectory[] getIISVirtualDirectories()
		{
			// The array is sized from the cache count and filled from its enumeration, so it is a
			// snapshot that later additions or deletions do not change.
			IDimIISVirtualDirectory[] result = new IDimIISVirtualDirectory[virtualDirectoryCache.size()];
			int index = 0;
			for (java.util.Enumeration en = virtualDirectoryCache.elements(); en.hasMoreElements(); )
				result[index++] = (IDimIISVirtualDirectory)en.nextElement();
			return result;
		}
		
		public override void writeInternal(IDimXmlTextWriter writer)
		{
			base.writeInternal(writer);
			java.util.Enumeration enumerator = this.virtualDirectoryCache.elements();
			while (enumerator.hasMoreElements())
			{
				DimIISVirtualDirectoryImpl dimIISVirtualDirectoryImpl = (DimIISVirtualDirectoryImpl)enumerator.nextElement();
				writer.writeStartElement("IISVirtualDirectory");
				dimIISVirtualDirectoryImpl.write(writer);
				writer.writeEndElement();
			}
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		private void InstanceConstructionHelper()
		{
			this.virtualDirectoryCache = new DimIISVirtualDirectorySetImpl.VirtualDirectoryCache(this);
		}

		/// <summary>
		/// generateKey returns the raw identifier unchanged, so each directory's key is exactly its
		/// getName value, which is what getIISVirtualDirectory looks up.
		/// </summary>
		private class VirtualDirectoryCache : DimObjectCache
		{
			private DimIISVirtualDirectorySetImpl owner;

			public override string generateKey(string rawIdentifier)
			{
				return rawIdentifier;
			}

			public override string obtainRawIdentifier(object obj)
			{
				return ((IDimIISVirtualDirectory)obj).getName();
			}

			public override string getRawIdentifierName()
			{
				return "name";
			}

			public VirtualDirectoryCache(DimIISVirtualDirectorySetImpl owner)
			{
				this.owner = owner;
			}
		}
	}
}
