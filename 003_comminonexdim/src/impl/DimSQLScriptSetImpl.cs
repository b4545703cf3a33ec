/*
 * Keeps a set of SQL scripts keyed by uuid, together with an optional server description.
 * parseChildNode builds each SQLScript child into a DimSQLScriptImpl and stores it, and
 * createSQLScript adds new scripts at run time. deleteSQLScript, getSQLScript and getSQLScripts
 * all work on the same scriptCache, which writeInternal walks to emit one SQLScript element per
 * script. The nested SQLScriptCache tells the shared DimObjectCache logic that a script's key is
 * its uuid.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;

namespace com.minonex.dim.impl
{
	[ComVisible(false), JavaFlags(0x20)]
	[JavaInterfaces("1;com/minonex/dim/IDimSQLScriptSet;")]
	public class DimSQLScriptSetImpl : AbstractDimConfigurationSet, IDimSQLScriptSet
	{
		#region Nested Classes

		[JavaFlags(0x22), ComVisible(false)]
		[Inner]
		private class SQLScriptCache : DimObjectCache
		{
			private DimSQLScriptSetImpl __outer_instance;

			/// <summary>
			/// The raw identifier is used unchanged as the key, so a lookup by uuid matches only
			/// that exact string.
			/// </summary>
			[JavaFlags(0x4)]
			public override System.String generateKey(System.String rawIdentifier)
			{
				return rawIdentifier;
			}

			/// <summary>
			/// The key is read from the stored object itself, so only DimSQLScriptImpl instances
			/// can be stored; any other type fails the cast.
			/// </summary>
			[JavaFlags(0x4)]
			public override System.String obtainRawIdentifier(System.Object obj)
			{
				return ((DimSQLScriptImpl)obj).getUuid();
			}

			[JavaFlags(0x4)]
			public override System.String getRawIdentifierName()
			{
				return "uuid";
			}
			[JavaFlags(0x2)]
			public SQLScriptCache(DimSQLScriptSetImpl outerInstance)
			{
				__outer_instance = outerInstance;
				ObjectImpl.getClass(outerInstance);
			}
		}

		#endregion

		#region Constructors

		[JavaFlags(0x4)]
		public DimSQLScriptSetImpl(DeveloperInstallationManifestImpl dim, AbstractDimObject parent) : base("", dim, parent)
		{
			this.InitBlock();
		}

		[JavaFlags(0x4)]
		public DimSQLScriptSetImpl(System.String uuid, DeveloperInstallationManifestImpl dim, AbstractDimObject parent) : base(uuid, dim, parent)
		{
			this.InitBlock();
		}

		#endregion

		#region Member Fields

		[JavaFlags(0x19)]
		public static System.String ELEMENT_NAME = "SQLScriptSet";
		[JavaFlags(0x1A)]
		private static System.String DEFAULT_SERVER_DESCRIPTION_VALUE = null;
		private System.String serverDescription;
		/// <summary>
		/// Owns every script in the set; it is created in InitBlock, so each constructor has to
		/// call InitBlock before the cache is used.
		/// </summary>
		private DimSQLScriptSetImpl.SQLScriptCache scriptCache;
		#endregion

		#region Methods

		[JavaFlags(0x4)]
		public override System.String getElementName()
		{
			return "SQLScriptSet";
		}

		[JavaFlags(0x4)]
		[JavaThrownExceptions("1;com/minonex/dim/factory/DimParseException;")]
		public override void parseChildNode(com.minonex.dim.factory.IDimXmlNode child)
		{
			// The base class sees every child first, and only SQLScript and serverDescription
			// children are handled here.
			base.parseChildNode(child);
			System.String childName = child.getLocalName();

			if (childName != null)
			{
				if (StringImpl.equals(childName, "SQLScript"))
				{
					DimSQLScriptImpl sqlScript = new DimSQLScriptImpl(getDimImpl(), this);
					// The script is fully parsed before it is stored, so its uuid is known when
					// the cache checks for a duplicate; a DuplicateKeyException is rethrown as a
					// parse error.
					sqlScript.parse(child);

					try
					{
						scriptCache.store(sqlScript);
					}
					catch (DuplicateKeyException dke)
					{
						throw new com.minonex.dim.factory.DimParseException(dke);
					}
				}
				else if (StringImpl.equals(childName, "serverDescription"))
				{
					serverDescription = child.getInnerText();
				}
			}
		}

		public virtual void setServerDescription(System.String serverDescription)
		{
			this.serverDescription = serverDescription;
		}

		public virtual System.String getServerDescription()
		{
			return serverDescription;
		}

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
		public virtual IDimSQLScript createSQLScript(string sourcePath)
		{
			// Generates a fresh uuid with DimUtils.createUuid and defers to the two-argument
			// overload.
			return createSQLScript(DimUtils.createUuid(), sourcePath);
		}
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
		public virtual IDimSQLScript createSQLScript(string uuid, string sourcePath)
		{
			try
			{
				// A blank sourcePath and then a uuid already in this set are refused before
				// anything is registered, so a refused call leaves scriptCache and the uuid cache
				// unchanged.
				if (sourcePath == null || com.ms.vjsharp.lang.StringImpl.trim(sourcePath).Length == 0)
					throw new java.lang.IllegalArgumentException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.empty", new string[] { "sourcePath" }));
				DimSQLScriptImpl obj = new DimSQLScriptImpl(uuid, sourcePath, getDimImpl(), this);
				if (scriptCache.containsKey(uuid))
					throw new DuplicateKeyException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.duplicateId", new string[] { "uuid", uuid }));
				// The uuid is registered in the shared uuid cache before the script is stored in
				// this set's own cache.
				getUuidCache().addUuid(uuid, "uuid");
				scriptCache.store(obj);
				return obj;
			}
			catch (System.Exception e)
			{
				handleAsDuplicateKeyException(java.lang.Throwable.wrap(e));
				// This null return is reached only if handleAsDuplicateKeyException returns
				// without throwing.
				return null;
			}
		}
		
		public virtual IDimSQLScript getSQLScript(string uuid)
		{
			// Returns whatever the cache holds under that uuid, cast to IDimSQLScript.
			return (IDimSQLScript)scriptCache.retrieve(uuid);
		}
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DimException;")]
		public virtual void deleteSQLScript(IDimSQLScript script)
		{
			try
			{
				// A null script is ignored. Otherwise the script must belong to this set, and
				// validateDeletion runs before removal, so a refused deletion leaves it cached;
				// delete is called only after the script has been removed.
				if (script != null)
				{
					if (!scriptCache.contains(script))
						throw new DimException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "cache.deleteError.notOwner"));
					((AbstractDimObject)script).validateDeletion();
					scriptCache.remove(script);
					((AbstractDimObject)script).delete();
				}
			}
			catch (System.Exception e)
			{
				handleAsDimException(java.lang.Throwable.wrap(e));
			}
		}
		
		public virtual IDimSQLScript[] getSQLScripts()
		{
			// The array is sized from the cache before enumerating and then filled in the cache's
			// enumeration order.
			IDimSQLScript[] result = new IDimSQLScript[scriptCache.size()];
			int index = 0;
			for (java.util.Enumeration en = scriptCache.elements(); en.hasMoreElements(); )
				result[index++] = (IDimSQLScript)en.nextElement();
			return result;
		}
		
		[JavaThrownExceptions("1;com/minonex/dim/factory/DimWriteException;")]
		[JavaFlags(0x4)]
		public override void writeInternal(com.minonex.dim.factory.IDimXmlTextWriter writer)
		{
			base.writeInternal(writer);

			// serverDescription is written only when set, so a null value produces no element, and
			// parsing such output leaves it null.
			if (serverDescription != null)
			{
				writer.writeStartElement("serverDescription");
				writer.writeString(serverDescription);
				writer.writeEndElement();
			}

			java.util.Enumeration elements = scriptCache.elements();

			while (elements.hasMoreElements())
			{
				// Each script writes its own content inside an SQLScript element opened here, the
				// same name parseChildNode looks for.
				DimSQLScriptImpl script = (DimSQLScriptImpl)elements.nextElement();
				writer.writeStartElement("SQLScript");
				script.write(writer);
				writer.writeEndElement();
			}
		}

		#endregion
		#region Auto-Generated Code

		[JavaFlags(0x8002), EditorBrowsable(EditorBrowsableState.Never)]
		private void InitBlock()
		{
			serverDescription = DEFAULT_SERVER_DESCRIPTION_VALUE;
			scriptCache = new DimSQLScriptSetImpl.SQLScriptCache(this);
		}

		#endregion
	}
}
