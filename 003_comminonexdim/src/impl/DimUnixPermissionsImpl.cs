/*
 * Holds file permission flags as one integer bit mask and reads and writes it as the mode
 * attribute of an XML element. Owner, group and world each take three bits for read, write and
 * execute, and the FULL_ACCESS constants are sums of those bits. setModeState and getModeState
 * apply or test masks against the stored mode, and ToString renders each set of three flags as
 * letters.
 */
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

		/*
		 * <code>OWNER_FULL_ACCESS</code>, <code>GROUP_FULL_ACCESS</code>, <code>WORLD_FULL_ACCESS</code> and
		 * <code>FULL_ACCESS</code> are shortcuts for common combinations.
		 */

		/** Readable to the file owner. */
		public const int OWNER_READABLE = 1;
		/** Writeable to the file owner. */
		public const int OWNER_WRITEABLE = 2;
		/** Executable to the file owner. */
		public const int OWNER_EXECUTABLE = 4;
		/** <code>OWNER_READABLE</code> + <code>OWNER_WRITEABLE</code> + <code>OWNER_EXECUTABLE</code>. */
		public const int OWNER_FULL_ACCESS = 7;
		/** Readable to the file group. */
		public const int GROUP_READABLE = 8;
		/** Writeable to the file group. */
		public const int GROUP_WRITEABLE = 16;
		/** Executable to the file group. */
		public const int GROUP_EXECUTABLE = 32;
		/** <code>GROUP_READABLE</code> + <code>GROUP_WRITEABLE</code> + <code>GROUP_EXECUTABLE</code>. */
		public const int GROUP_FULL_ACCESS = 56;
		/** Readable to the entire world. */
		public const int WORLD_READABLE = 64;
		/** Writeable to the entire world. */
		public const int WORLD_WRITEABLE = 128;
		/** Executable to the entire world. */
		public const int WORLD_EXECUTABLE = 256;
		/** <code>WORLD_READABLE</code> + <code>WORLD_WRITEABLE</code> + <code>WORLD_EXECUTABLE</code>. */
		public const int WORLD_FULL_ACCESS = 448;
		/** <code>OWNER_FULL_ACCESS</code> + <code>GROUP_FULL_ACCESS</code> + <code>WORLD_FULL_ACCESS</code>. */
		public const int FULL_ACCESS = 511;
		
		/// <summary>
		/// A bit mask built from the constants above, e.g. OWNER_FULL_ACCESS plus WORLD_READABLE is
		/// 7 + 64 = 71. No range check is made, so bits above 511 are kept as given.
		/// </summary>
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
			
			// Assigned after initialize, so the given value replaces the default of 0 without any
			// check.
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
			// Sets or clears every bit in the mask and leaves the other bits alone: with mode 511,
			// clearing GROUP_FULL_ACCESS gives 511 & ~56 = 455.
			if (active)
				mode |= modeMask;
			else
				mode &= ~ modeMask;
		}
		
		public virtual bool getModeState(int modeMask)
		{
			// True only when all bits of the mask are set. Mode 3 with mask 7 gives 3, not 7, so
			// the result is false; a mask of 0 always gives true.
			return (mode & modeMask) == modeMask;
		}
		
        [JavaThrownExceptions("1;com/minonex/dim/factory/DimParseException;"),JavaFlags(4)]
		public override void  parse(com.minonex.dim.factory.IDimXmlNode node)
		{
			java.util.Enumeration attributes = node.attributes();
			while (attributes.hasMoreElements())
			{
				com.minonex.dim.factory.IDimXmlAttribute attribute = (com.minonex.dim.factory.IDimXmlAttribute) attributes.nextElement();
				// Only the mode attribute is read; if it is absent, the mode keeps its current
				// value.
				if (attribute.getLocalName().Equals("mode"))
				{
					try
					{
						// Parsed as a decimal integer, e.g. "73" gives read access for owner,
						// group and world (1 + 8 + 64).
						mode = DimUtils.convertStringToInteger(attribute.getValue());
					}
					catch (java.lang.NumberFormatException)
					{
						// The number format error becomes a parse error that names the attribute
						// and quotes the bad text.
						throw new com.minonex.dim.factory.DimParseException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "parseError.invalidIntegerValue", new System.String[]{"mode", attribute.getValue()}));
					}
				}
			}
		}
		
        [JavaThrownExceptions("1;com/minonex/dim/factory/DimWriteException;"),JavaFlags(4)]
		public override void  write(IDimXmlTextWriter writer)
		{
			// Written in decimal, the same form parse reads back, with 0 given as the default.
			writer.writeAttributeString("mode", System.Convert.ToString(mode), System.Convert.ToString(DEFAULT_MODE_VALUE));
		}
		
		//------------------------------------------------------------
		// object overrides
		//------------------------------------------------------------
		public  override System.String ToString()
		{
			// The hex masks here equal the named constants 0x1 through 0x100. For mode 73 the
			// result is "owner (r)  group (r)  world (r)".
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
