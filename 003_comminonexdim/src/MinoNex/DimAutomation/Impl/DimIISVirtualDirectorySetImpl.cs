using System;
using System.Collections;
using System.ComponentModel;

using MinoNex.DimAutomation;
using MinoNex.DimAutomation.Factory;

namespace MinoNex.DimAutomation.Impl
{
	public class DimIISVirtualDirectorySetImpl : AbstractDimConfigurationSet, IDimIISVirtualDirectorySet
	{
		public static readonly string ELEMENT_NAME;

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
			base.parseChildNode(node);
			string localName = node.getLocalName();
			if (localName != null && StringSupport.Equals(localName, "IISVirtualDirectory"))
			{
				DimIISVirtualDirectoryImpl dimImpl = new DimIISVirtualDirectoryImpl(base.getDimImpl(), this);
				dimImpl.parse(node);
				try
				{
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
			IEnumerator enumerator = this.virtualDirectoryCache.elements();
			while (enumerator.MoveNext())
			{
				((DimIISVirtualDirectoryImpl)enumerator.Current).validateDeletion();
			}
		}

		public override void delete()
		{
			base.delete();
			IEnumerator enumerator = this.virtualDirectoryCache.elements();
			while (enumerator.MoveNext())
			{
				((DimIISVirtualDirectoryImpl)enumerator.Current).delete();
			}
			this.virtualDirectoryCache.clear();
		}

		public override void writeInternal(IDimXmlTextWriter writer)
		{
			base.writeInternal(writer);
			IEnumerator enumerator = this.virtualDirectoryCache.elements();
			while (enumerator.MoveNext())
			{
				DimIISVirtualDirectoryImpl dimIISVirtualDirectoryImpl = (DimIISVirtualDirectoryImpl)enumerator.Current;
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
