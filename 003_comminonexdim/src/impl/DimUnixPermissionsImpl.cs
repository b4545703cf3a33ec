using System;
using com.ms.vjsharp.cor;
namespace com.minonex.dim.impl
{
	
	
	
	using DimWriteException = com.minonex.dim.factory.DimWriteException;
	using IDimXmlTextWriter = com.minonex.dim.factory.IDimXmlTextWriter;
	
	[System.Runtime.InteropServices.ComVisible(false),JavaFlags(0x20),JavaInterfaces("1;com/minonex/dim/IDimUnixPermissions;")]
	public class DimUnixPermissionsImpl : AbstractDimObject, IDimUnixPermissions
	{
		private const int DEFAULT_MODE_VALUE = 0;
		
		private int mode;
		
        [JavaFlags(4)]
		public DimUnixPermissionsImpl(DeveloperInstallationManifestImpl dim, AbstractDimObject parent) : base(dim, parent)
		{
			initialize();
		}
		
        [JavaFlags(4)]
		public DimUnixPermissionsImpl(int mode, DeveloperInstallationManifestImpl dim, AbstractDimObject parent) : base(dim, parent)
		{
			initialize();
			
			this.mode = mode;
		}
		
		//------------------------------------------------------------
		// methods specific to this class
		//------------------------------------------------------------
		public virtual void  setMode(int mode)
		{
			this.mode = mode;
		}
		
		public virtual int getMode()
		{
			return this.mode;
		}
		
		public virtual void  setModeState(int modeMask, bool active)
		{
			if (active)
				mode |= modeMask;
			else
				mode &= ~ modeMask;
		}
		
		public virtual bool getModeState(int modeMask)
		{
			return (mode & modeMask) == modeMask;
		}
		
        [JavaThrownExceptions("1;com/minonex/dim/factory/DimWriteException;"),JavaFlags(4)]
		public override void  write(IDimXmlTextWriter writer)
		{
			writer.writeAttributeString("mode", System.Convert.ToString(mode), System.Convert.ToString(DEFAULT_MODE_VALUE));
		}
		
		//------------------------------------------------------------
		// object overrides
		//------------------------------------------------------------
		public  override System.String ToString()
		{
			System.String owner = ("" + (getModeState(0x1)?"r":"") + (getModeState(0x2)?"w":"") + (getModeState(0x4)?"x":""));
			System.String group = ("" + (getModeState(0x8)?"r":"") + (getModeState(0x10)?"w":"") + (getModeState(0x20)?"x":""));
			System.String world = ("" + (getModeState(0x40)?"r":"") + (getModeState(0x80)?"w":"") + (getModeState(0x100)?"x":""));
			return "owner (" + owner + ")  group (" + group + ")  world (" + world + ")";
		}

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never), JavaFlags(0x8002)]
		private void  initialize()
		{
			mode = DEFAULT_MODE_VALUE;
		}
	}
}
