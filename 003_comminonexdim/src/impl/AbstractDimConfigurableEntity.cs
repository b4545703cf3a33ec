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

}
}
