/*
 * Holds the environment-variable sets of a manifest and converts them between XML and objects.
 * parse passes every named child node to the configuration-set factory and keeps only the results
 * that are DimEnvironmentVariableSetImpl, storing them in envVariableSetCache. The create, get,
 * delete and list methods all work on that same cache through base-class helpers. shouldWrite
 * reports false when the cache is empty, and write emits one environmentVariableSet element per
 * cached set.
 */
namespace com.minonex.dim.impl
{
	
	using System;
	using com.minonex.dim.factory;
	
	[System.Runtime.InteropServices.ComVisibleAttribute(false)]
	public class DimEnvironmentImpl:AbstractDimConfigurableEntity, IDimEnvironment
	{
		public static System.String ELEMENT_NAME = "environment";
		
		/// <summary> Constructs DimEnvironmentImpl instance, associating this object
		/// with a parent DIM.
		/// 
		/// </summary>
		/// <param name="dim">parent InstallManifestImpl of this object.
		/// 
		/// </param>
		public DimEnvironmentImpl(DeveloperInstallationManifestImpl dim):base(dim)
		{
			
			// Creates the set cache, which every other method dereferences, so it has to exist
			// before parse or any create call runs.
			InitBlock();
			
		}
		
		
		public override System.String getElementName()
		{
			return ELEMENT_NAME;
		}
		
		/// <param name="node">a DOM node in the DIM attached to this object.
		/// 
		/// </param>
		public override void  parse(IDimXmlNode node)
		{
			java.util.Enumeration children = node.children();
			while (children.hasMoreElements())
			{
				IDimXmlNode currChildNode = (IDimXmlNode) children.nextElement();
				System.String localName = currChildNode.getLocalName();
				// Children without a local name are skipped; every other child goes to the factory
				// whatever its element name is.
				if (localName != null)
				{
					IDimConfigurationSet environmentVariableSet = DimConfigurationSetFactory.parseConfigurationSet(currChildNode, getDimImpl(), this);
					System.String envVariableSetKey = environmentVariableSet.getUuid();
					try
					{
						// Only environment-variable sets are kept; any other kind of configuration
						// set the factory returns is parsed and then discarded.
						if(environmentVariableSet is DimEnvironmentVariableSetImpl)
						{
							envVariableSetCache.store(environmentVariableSet);
						}
					}
					catch (DuplicateKeyException ex)
					{
						// A set whose uuid is already cached makes the store fail, and that
						// failure aborts the whole parse as a DimParseException.
						throw new DimParseException(ex);
					}
					// handle configuration sets by calling generic
					// configuration factory.
				}
			}
		}
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
		public virtual IDimEnvironmentVariableSet createEnvironmentVariableSet()
		{
			// Generates a fresh uuid and delegates to the overload below, so both paths store the
			// set the same way.
			return createEnvironmentVariableSet(DimUtils.createUuid());
		}

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
		public virtual IDimEnvironmentVariableSet createEnvironmentVariableSet(string uuid)
		{
			try
			{
				// The new set is parented to this environment and stored in envVariableSetCache;
				// any failure goes to handleAsDuplicateKeyException, and null is returned only if
				// that handler returns normally.
				return (IDimEnvironmentVariableSet)storeConfigurationSet(new DimEnvironmentVariableSetImpl(uuid, getDimImpl(), this), envVariableSetCache);
			}
			catch (System.Exception e)
			{
				handleAsDuplicateKeyException(java.lang.Throwable.wrap(e));
				return null;
			}
		}

		public virtual IDimEnvironmentVariableSet getEnvironmentVariableSet(string uuid)
		{
			return (IDimEnvironmentVariableSet)envVariableSetCache.retrieve(uuid);
		}

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DimException;")]
		public virtual void deleteEnvironmentVariableSet(IDimEnvironmentVariableSet set)
		{
			deleteConfigurationSet(set, envVariableSetCache);
		}

		public virtual IDimEnvironmentVariableSet[] getEnvironmentVariableSets()
		{
			// The target array is sized to the current cache count before the base helper fills
			// it.
			return (IDimEnvironmentVariableSet[])getConfigurationSets(envVariableSetCache, new IDimEnvironmentVariableSet[envVariableSetCache.size()]);
		}

		public override bool shouldWrite()
		{
			
			bool shouldBeWritten = true;
			// The initial true is overwritten at once, so an environment with no sets is reported
			// as not needing output.
			shouldBeWritten = envVariableSetCache.isEmpty() == false;
			
			return shouldBeWritten;
		}
		
		/// <param name="writer">parent writer to be used for serializing object.
		/// 
		/// </param>
		public override void  write(IDimXmlTextWriter writer)
		{
			java.util.Enumeration environmentVariableSets = envVariableSetCache.elements();
			while (environmentVariableSets.hasMoreElements())
			{
				// The cast holds because parse and createEnvironmentVariableSet store only
				// DimEnvironmentVariableSetImpl instances here.
				DimEnvironmentVariableSetImpl variableSet = (DimEnvironmentVariableSetImpl) environmentVariableSets.nextElement();
				
				writer.writeStartElement("environmentVariableSet");
				
				// The set writes its own attributes and children inside the wrapper element opened
				// just before it.
				variableSet.write(writer);
				
				writer.writeEndElement();
			}
		}

		private void  InitBlock()
		{
			envVariableSetCache = new DimConfigurationSetCache();
		}
		private DimConfigurationSetCache envVariableSetCache;
	}
}
