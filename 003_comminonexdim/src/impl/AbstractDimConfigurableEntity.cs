using System.Runtime.InteropServices;
using com.minonex.dim;
using com.minonex.dim.util;
using com.minonex.dim.factory;

namespace com.minonex.dim.impl
{
[ComVisible(false)]
public abstract class AbstractDimConfigurableEntity:
		AbstractDimObject, IDimConfigurableEntity
{
	
	public AbstractDimConfigurableEntity(DeveloperInstallationManifestImpl dim): base(dim, null)
	{
	}
	
	public override void parse(IDimXmlNode node)
	
	{
	}
	
	public override bool shouldWrite()
	{
		return false;
	}
	
	public override void write(IDimXmlTextWriter writer)
	
	{
	}
	
	public abstract string getElementName();
	
	// checks that the new set's uuid is free in the DIM and in the cache, then stores the set
	[com.ms.vjsharp.cor.JavaFlags(4)]
	public virtual AbstractDimConfigurationSet storeConfigurationSet(AbstractDimConfigurationSet configSet, DimConfigurationSetCache cache)
	{
		string uuid = configSet.getUuid();
		if (getUuidCache().uuidExists(uuid, "uuid") || cache.containsKey(uuid))
		{
			throw new DuplicateKeyException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.duplicateId", new string[] { "uuid", uuid }));
		}
		getUuidCache().addUuid(uuid, "uuid");
		cache.store(configSet);
		return configSet;
	}

	// validates the deletion of a set of this entity, then removes and deletes it
	[com.ms.vjsharp.cor.JavaFlags(4)]
	public virtual void deleteConfigurationSet(IDimConfigurationSet configSet, DimConfigurationSetCache cache)
	{
		try
		{
			if (configSet != null)
			{
				if (!cache.contains(configSet))
					throw new DimException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "cache.deleteError.notOwner"));
				((AbstractDimObject)configSet).validateDeletion();
				cache.remove(configSet);
				((AbstractDimObject)configSet).delete();
			}
		}
		catch (System.Exception e)
		{
			handleAsDimException(java.lang.Throwable.wrap(e));
		}
	}

	// fills a typed array with the sets of a cache
	[com.ms.vjsharp.cor.JavaFlags(4)]
	public static object[] getConfigurationSets(DimConfigurationSetCache cache, object[] sets)
	{
		int index = 0;
		for (java.util.Enumeration e = cache.elements(); e.hasMoreElements(); )
			sets[index++] = e.nextElement();
		return sets;
	}

}
}
