using System;
using System.Runtime.InteropServices;
using com.minonex.dim;
using com.minonex.dim.factory;
using com.minonex.dim.impl;
using com.minonex.dim.util;
using com.minonex.dim.i18n;

namespace com.minonex.dim.impl
{
	
	/// <summary>This class represents an IIS application settings extension.</summary>
	[ComVisible(false)]
	public class DimIISApplicationInfoImpl : AbstractDimObject, IDimIISApplicationInfo
	{
		/// <summary>
		/// Default execute permissions type.
		/// </summary>
		private static IISExecutePermissionsType DEFAULT_EXECUTE_PERMISSIONS_TYPE_VALUE = IISExecutePermissionsType.SCRIPTS_ONLY;
		
		/// <summary>
		/// Default application protection type.
		/// </summary>
		private static IISApplicationProtectionType DEFAULT_APPLICATION_PROTECTION_TYPE_VALUE = IISApplicationProtectionType.MEDIUM;
		
		private IISExecutePermissionsType executePermissionsType;
		private IISApplicationProtectionType appProtectionType;
		
		/// <summary>
		/// Constructs an uninitialized IIS application info extension.
		/// </summary>
		///
		/// <param name="dim">The associated <code>DimImpl</code> object.</param>
		public DimIISApplicationInfoImpl(DeveloperInstallationManifestImpl dim, AbstractDimObject parent) : base(dim, parent)
		{
			this.__initialize__();
			this.configureObject(DEFAULT_EXECUTE_PERMISSIONS_TYPE_VALUE, DEFAULT_APPLICATION_PROTECTION_TYPE_VALUE);
		}
		
		
		private void  configureObject(IISExecutePermissionsType executePermissionsType, IISApplicationProtectionType appProtectionType)
		{
			this.executePermissionsType = executePermissionsType;
			this.appProtectionType = appProtectionType;
		}
		
		
		/// <summary>
		/// Overridden to set the extension-specific attributes discovered
		/// during the parsing process.
		/// </summary>
		///
		/// <param name="node">The node that represents this instance in the
		/// definition instance.</param>
		public override void  parse(IDimXmlNode node)
		{
			IISExecutePermissionsType eType = DEFAULT_EXECUTE_PERMISSIONS_TYPE_VALUE;
			IISApplicationProtectionType protType = DEFAULT_APPLICATION_PROTECTION_TYPE_VALUE;
			
			// parse attributes
			java.util.Enumeration enumeration = node.attributes();
			while (enumeration.hasMoreElements())
			{
				IDimXmlAttribute attribute = (IDimXmlAttribute) enumeration.nextElement();
				String name = attribute.getLocalName();
				
				if (name.Equals("executePermissions"))
				{
					String value = attribute.getValue();
					if (IISExecutePermissionsType.NONE.getXmlString().Equals(value))
						eType = IISExecutePermissionsType.NONE;
					else if (IISExecutePermissionsType.SCRIPTS_ONLY.getXmlString().Equals(value))
						eType = IISExecutePermissionsType.SCRIPTS_ONLY;
					else if (IISExecutePermissionsType.SCRIPTS_AND_EXECUTABLES.getXmlString().Equals(value))
						eType = IISExecutePermissionsType.SCRIPTS_AND_EXECUTABLES;
					else
					{
						// use custom exception
						throw new DimParseException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "parseError.invalidEnumerationValue", new String[]{name, value}));
					}
				}
				else if (name.Equals("appProtection"))
				{
					String value = attribute.getValue();
					if (IISApplicationProtectionType.LOW.getXmlString().Equals(value))
						protType = IISApplicationProtectionType.LOW;
					else if (IISApplicationProtectionType.MEDIUM.getXmlString().Equals(value))
						protType = IISApplicationProtectionType.MEDIUM;
					else if (IISApplicationProtectionType.HIGH.getXmlString().Equals(value))
						protType = IISApplicationProtectionType.HIGH;
					else
					{
						// use custom exception
						throw new DimParseException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "parseError.invalidEnumerationValue", new String[]{name, value}));
					}
				}
			}
			
			// parse children
            java.util.Enumeration nodes = node.children();
			while (nodes.hasMoreElements())
			{
				IDimXmlNode child = (IDimXmlNode) nodes.nextElement();
				String name = child.getLocalName();
				if (name != null && name.Equals("applicationMapping"))
				{
					DimIISApplicationMappingImpl mapping = new DimIISApplicationMappingImpl(this.getDimImpl(), this);
					mapping.parse(child);
					try
					{
						this.appMappingCache.store(mapping);
					}
					catch (DuplicateKeyException duplicateKeyException)
					{
						throw new DimParseException(duplicateKeyException);
					}
				}
			}
			
			this.configureObject(eType, protType);
		}
		
		
		public virtual void  setExecutePermissionsType(IISExecutePermissionsType executePermissionsType)
		{
			if (executePermissionsType == null)
				throw new java.lang.IllegalArgumentException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.null", new System.String[]{"executePermissionsType"}));
			this.executePermissionsType = executePermissionsType;
		}
		
		public virtual void  setAppProtectionType(IISApplicationProtectionType appProtectionType)
		{
			if (appProtectionType == null)
				throw new java.lang.IllegalArgumentException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.null", new System.String[]{"appProtectionType"}));
			this.appProtectionType = appProtectionType;
		}
		
		/// <summary>
		/// Accessor method for the execute permissions type.
		/// </summary>
		///
		/// <returns>Returns the executePermissionsType.</returns>
		virtual public IISExecutePermissionsType getExecutePermissionsType()
		{
			return executePermissionsType;
		}
		
		
		/// <summary>
		/// Accessor method for the application protection type.
		/// </summary>
		///
		/// <returns>Returns the appProtectionType.</returns>
		virtual public IISApplicationProtectionType getAppProtectionType()
		{
			return appProtectionType;
		}
		
		
		private IDimIISApplicationMapping[] getApplicationMappingsInternal()
		{
			IDimIISApplicationMapping[] result = new IDimIISApplicationMapping[this.appMappingCache.size()];
			int ctr = 0;
			
			java.util.Enumeration elements = this.appMappingCache.elements();
			while (elements.hasMoreElements())
				result[ctr++] = (IDimIISApplicationMapping) elements.nextElement();
			
			return result;
		}
		
		
		/// <summary>
		/// Overridden to prevent the non-mandatory object from being written out
		/// to the definition instance if it contains only default values.
		/// </summary>
		///
		/// <returns><code>true</code> if this object contains
		/// anything other than default values, <code>false</code> otherwise.</returns>
		public override bool shouldWrite()
		{
			if (executePermissionsType == DEFAULT_EXECUTE_PERMISSIONS_TYPE_VALUE && appProtectionType == DEFAULT_APPLICATION_PROTECTION_TYPE_VALUE && this.appMappingCache.isEmpty())
				return false;
			return true;
		}
		
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
		public virtual IDimIISApplicationMapping createApplicationMapping(string extension, string exePath)
		{
			try
			{
				if (extension == null || com.ms.vjsharp.lang.StringImpl.trim(extension).Length == 0)
					throw new java.lang.IllegalArgumentException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.empty", new string[] { "extension" }));
				if (exePath == null || com.ms.vjsharp.lang.StringImpl.trim(exePath).Length == 0)
					throw new java.lang.IllegalArgumentException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.empty", new string[] { "exePath" }));
				DimIISApplicationMappingImpl obj = new DimIISApplicationMappingImpl(extension, exePath, getDimImpl(), this);
				appMappingCache.store(obj);
				return obj;
			}
			catch (System.Exception e)
			{
				handleAsDuplicateKeyException(java.lang.Throwable.wrap(e));
				return null;
			}
		}
		
		public virtual IDimIISApplicationMapping getApplicationMapping(string extension)
		{
			return (IDimIISApplicationMapping)appMappingCache.retrieve(extension);
		}
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DimException;")]
		public virtual void deleteApplicationMapping(IDimIISApplicationMapping appMapping)
		{
			try
			{
				if (appMapping != null)
				{
					if (!appMappingCache.contains(appMapping))
						throw new DimException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "cache.deleteError.notOwner"));
					((AbstractDimObject)appMapping).validateDeletion();
					appMappingCache.remove(appMapping);
					((AbstractDimObject)appMapping).delete();
				}
			}
			catch (System.Exception e)
			{
				handleAsDimException(java.lang.Throwable.wrap(e));
			}
		}
		
		public virtual IDimIISApplicationMapping[] getApplicationMappings()
		{
			return getApplicationMappingsInternal();
		}
		
		/// <summary>
		/// Overridden to write out the attributes of this element.
		/// </summary>
		///
		/// <param name="writer">A <code>IDimXmlTextWriter</code> instance capurtuing the output.</param>
		public override void  write(IDimXmlTextWriter writer)
		{
			writer.writeAttributeString("executePermissions", executePermissionsType.getXmlString(), DEFAULT_EXECUTE_PERMISSIONS_TYPE_VALUE.getXmlString());
			writer.writeAttributeString("appProtection", appProtectionType.getXmlString(), DEFAULT_APPLICATION_PROTECTION_TYPE_VALUE.getXmlString());
			
			java.util.Enumeration enumeration = this.appMappingCache.elements();
			while (enumeration.hasMoreElements())
			{
                DimIISApplicationMappingImpl applicationMapping = (DimIISApplicationMappingImpl) enumeration.nextElement();
				if (applicationMapping.shouldWrite())
				{
					writer.writeStartElement("applicationMapping");
					applicationMapping.write(writer);
					writer.writeEndElement();
				}
			}
		}
		private void  __initialize__()
		{
			executePermissionsType = DEFAULT_EXECUTE_PERMISSIONS_TYPE_VALUE;
			appProtectionType = DEFAULT_APPLICATION_PROTECTION_TYPE_VALUE;
			appMappingCache = new ApplicationMappingCache(this);
		}
		
		
		/// <summary>
		/// Inner class to index extension mappings by their extension.
		/// </summary>
		[ComVisible(false)]
		private class ApplicationMappingCache : DimObjectCache
		{
			/// <summary>
			/// Overridden to return the given identifier value as the lookup key.
			/// </summary>
			///
			/// <param name="rawIdentifier">the identifier to use as the cache key.</param>
			///
			/// <returns>the specified identifier as a <code>String</code> instance.</returns>
			public override String generateKey(String rawIdentifier)
			{
				return rawIdentifier;
			}
			
			
			/// <summary>
			/// Overridden to convert the object to a <code>IDimIISApplicationMapping</code>
			/// instance and obtain the extension as the cache's identifier.
			/// </summary>
			///
			/// <param name="obj">the object to store in the cache</param>
			///
			/// <returns>a cacheable identifier for the object.</returns>
			public override String obtainRawIdentifier(Object obj)
			{
				return ((IDimIISApplicationMapping) obj).getExtension();
			}
			
			
			public override String getRawIdentifierName()
			{
				return "extension";
			}
			/// <summary>
			/// Constructs an instance of this inner class.
			/// </summary>
			///
			/// <param name="enclosing">an instance of the outer class.</param>
			public ApplicationMappingCache(DimIISApplicationInfoImpl enclosing)
			{
				this.enclosing = enclosing;
			}
			private DimIISApplicationInfoImpl enclosing;
		} // class ApplicationMappingCache
		
		private DimIISApplicationInfoImpl.ApplicationMappingCache appMappingCache;
	} // END: class DimIISApplicationInfoImpl
}
