/*
 * Extends the base file set with Unix symbolic links, held in a private cache keyed by each link's
 * name normalized with '/' as separator. Links arrive either from "unixSymbolicLink" child
 * elements during parsing or through createUnixSymbolicLink. They leave through
 * deleteUnixSymbolicLink or when the whole set is deleted. validateDeletion and writeInternal run
 * the base first and then each link, while delete removes the links before the base. Both
 * constructors build the cache before returning.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using com.minonex.dim.factory;
using com.minonex.dim.util;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using java.util;
using com.minonex.dim;

namespace com.minonex.dim.impl
{
	[JavaInterfaces("1;com/minonex/dim/IDimFileSet;")]
	[ComVisible(false)]
	[JavaFlags(32)]
	public class DimFileSetImpl : AbstractDimFileSet, IDimFileSet
	{
		[JavaFlags(25)]
		public static String ELEMENT_NAME = "fileSet";

		private UnixSymbolicLinkCache linkCache;

		[JavaFlags(4)]
		public DimFileSetImpl(DeveloperInstallationManifestImpl dim, AbstractDimObject parent) : base(dim, parent)
		{
			this.initLinkCache();
		}

		[JavaFlags(4)]
		public DimFileSetImpl(String uuid, DeveloperInstallationManifestImpl dim, AbstractDimObject parent) : base(uuid, dim, parent)
		{
			this.initLinkCache();
		}

		[JavaFlags(4)]
		public override String getElementName()
		{
			return "fileSet";
		}

		[JavaThrownExceptions("1;com/minonex/dim/factory/DimParseException;")]
		[JavaFlags(4)]
		public override void parseChildNode(IDimXmlNode node)
		{
			// The base handles the node first; this method adds only unixSymbolicLink elements. A
			// name that collides in the cache turns the DuplicateKeyException into a
			// DimParseException.
			base.parseChildNode(node);
			String localName = node.getLocalName();
			if (localName != null && StringImpl.equals(localName, (Object)"unixSymbolicLink"))
			{
				DimUnixSymbolicLinkImpl sl = new DimUnixSymbolicLinkImpl(this.getDimImpl(), (AbstractDimObject)this);
				sl.parse(node);
				try
				{
					this.linkCache.store((Object)sl);
				}
				catch (DuplicateKeyException e)
				{
					throw new DimParseException((Throwable)e);
				}
			}
		}

		[JavaFlags(4)]
		[JavaThrownExceptions("1;com/minonex/dim/DimException;")]
		public override void validateDeletion()
		{
			base.validateDeletion();
			Enumeration links = this.linkCache.elements();
			DimUnixSymbolicLinkImpl link;
			// The loop's update clause validates each link fetched in the body, so every link is
			// checked after the base.
			for (; links.hasMoreElements(); ((AbstractDimObject)link).validateDeletion())
			{
				link = (DimUnixSymbolicLinkImpl)links.nextElement();
			}
		}

		[JavaFlags(4)]
		[JavaThrownExceptions("1;com/minonex/dim/DimException;")]
		public override void delete()
		{
			Enumeration links = this.linkCache.elements();
			DimUnixSymbolicLinkImpl link;
			// Links are deleted and the cache is cleared before the base delete runs, the reverse
			// of the order in validateDeletion.
			for (; links.hasMoreElements(); ((AbstractDimObject)link).delete())
			{
				link = (DimUnixSymbolicLinkImpl)links.nextElement();
			}
			this.linkCache.clear();
			base.delete();
		}

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
		public virtual IDimUnixSymbolicLink createUnixSymbolicLink(string name, string target)
		{
			return createUnixSymbolicLink(name, target, false);
		}
		
		/// <summary>
		/// The argument checks throw inside the try, so an empty name or target also reaches
		/// handleAsDuplicateKeyException. Null is returned only if that handler returns.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
		public virtual IDimUnixSymbolicLink createUnixSymbolicLink(string name, string target, bool forceLink)
		{
			try
			{
				// Blank means null, or empty after trim.
				if (name == null || com.ms.vjsharp.lang.StringImpl.trim(name).Length == 0)
					throw new java.lang.IllegalArgumentException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.empty", new string[] { "name" }));
				if (target == null || com.ms.vjsharp.lang.StringImpl.trim(target).Length == 0)
					throw new java.lang.IllegalArgumentException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.empty", new string[] { "target" }));
				DimUnixSymbolicLinkImpl obj = new DimUnixSymbolicLinkImpl(name, target, getDimImpl(), this);
				obj.setForceLink(forceLink);
				linkCache.store(obj);
				return obj;
			}
			catch (System.Exception e)
			{
				handleAsDuplicateKeyException(java.lang.Throwable.wrap(e));
				return null;
			}
		}
		
		public virtual IDimUnixSymbolicLink getUnixSymbolicLink(string name)
		{
			return (IDimUnixSymbolicLink)linkCache.retrieve(name);
		}
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DimException;")]
		public virtual void deleteUnixSymbolicLink(IDimUnixSymbolicLink link)
		{
			try
			{
				// A null link is ignored.
				if (link != null)
				{
					// Only links held by this set may be deleted. The link is validated before it
					// leaves the cache, and it is removed from the cache before its own delete
					// runs.
					if (!linkCache.contains(link))
						throw new DimException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "cache.deleteError.notOwner"));
					((AbstractDimObject)link).validateDeletion();
					linkCache.remove(link);
					((AbstractDimObject)link).delete();
				}
			}
			catch (System.Exception e)
			{
				handleAsDimException(java.lang.Throwable.wrap(e));
			}
		}
		
		public virtual IDimUnixSymbolicLink[] getUnixSymbolicLinks()
		{
			// The size is read once, and the array is filled in the cache's enumeration order.
			IDimUnixSymbolicLink[] result = new IDimUnixSymbolicLink[linkCache.size()];
			int index = 0;
			for (java.util.Enumeration en = linkCache.elements(); en.hasMoreElements(); )
				result[index++] = (IDimUnixSymbolicLink)en.nextElement();
			return result;
		}
		
		[JavaFlags(4)]
		[JavaThrownExceptions("1;com/minonex/dim/factory/DimWriteException;")]
		public override void writeInternal(IDimXmlTextWriter writer)
		{
			base.writeInternal(writer);
			Enumeration links = this.linkCache.elements();
			DimUnixSymbolicLinkImpl link;
			// The loop's update clause writes the end element for each link, after link.write has
			// filled the element begun in the body.
			for (; links.hasMoreElements(); writer.writeEndElement())
			{
				link = (DimUnixSymbolicLinkImpl)links.nextElement();
				writer.writeStartElement("unixSymbolicLink");
				link.write(writer);
			}
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		[JavaFlags(32770)]
		private void initLinkCache()
		{
			// Called from both constructors so linkCache is set before parsing or link creation
			// uses it.
			this.linkCache = new DimFileSetImpl.UnixSymbolicLinkCache(this);
		}

		[ComVisible(false)]
		[JavaInterfaces("1;com/minonex/dim/ObjectCache;")]
		[Inner]
		[JavaFlags(34)]
		private class UnixSymbolicLinkCache : DimObjectCache
		{
			private DimFileSetImpl this__DimFileSetImpl;

			/// <summary>
			/// Cache keys are link names normalized with '/', so names that normalize to the same
			/// string share one key.
			/// </summary>
			[JavaFlags(4)]
			public override String generateKey(String rawIdentifier)
			{
				return DimFileUtils.normalizeFileName(rawIdentifier, '/');
			}

			[JavaFlags(4)]
			public override String obtainRawIdentifier(Object obj)
			{
				return ((DimUnixSymbolicLinkImpl)obj).getName();
			}

			[JavaFlags(4)]
			public override String getRawIdentifierName()
			{
				return "name";
			}

			[JavaFlags(2)]
			public UnixSymbolicLinkCache(DimFileSetImpl this__DimFileSetImpl)
			{
				this.this__DimFileSetImpl = this__DimFileSetImpl;
				ObjectImpl.getClass((Object)this__DimFileSetImpl);
			}
		}
	}
}
