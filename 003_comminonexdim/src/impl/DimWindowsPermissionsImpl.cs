/*
 * Holds five Windows file attribute flags, read-only, hidden, system, vital and archive, each
 * starting false, and maps them to and from same-named XML attributes. parse changes only flags
 * whose attribute is present, so absent ones keep their current values, false on a fresh object.
 * write hands each flag to the writer with false as its default, and ToString renders all five for
 * display.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using java.lang;
using java.util;
using com.minonex.dim;
using com.minonex.dim.factory;
using com.minonex.dim.util;
using com.ms.vjsharp.cor;

namespace com.minonex.dim.impl
{
	[JavaFlags( 0x20 )]
	[ComVisible( false )]
	[JavaInterfaces( new string[]{"1;com/minonex/dim/IDimWindowsPermissions;"} )]
	public class DimWindowsPermissionsImpl : AbstractDimObject
		, IDimWindowsPermissions
	{
		[JavaFlags( 0x4 )]
		public DimWindowsPermissionsImpl( DeveloperInstallationManifestImpl dim, AbstractDimObject parent ) : base( dim, parent )
		{
			// Resets every flag to false; this constructor relies on that as its whole starting
			// state.
			this.__javac_initflags__();
		}

		[JavaFlags( 0x4 )]
		public DimWindowsPermissionsImpl( bool isReadOnly, bool isHidden, bool isSystem, bool isVital, bool isArchive, DeveloperInstallationManifestImpl dim, AbstractDimObject parent ) : base( dim, parent )
		{
			// Runs before the assignments so the caller's values, not the reset, are what remain.
			this.__javac_initflags__();
			this.readOnly = isReadOnly;
			this.hidden = isHidden;
			this.system = isSystem;
			this.vital = isVital;
			this.archive = isArchive;
		}

		/** @exception com.minonex.dim.factory.DimParseException  */
		[JavaThrownExceptions( new string[]{"1;com/minonex/dim/factory/DimParseException;"} )]
		[JavaFlags( 0x4 )]
		public override void parse( IDimXmlNode node )
		{
			var attrs = node.attributes();
			while( attrs.hasMoreElements() )
			{
				var attr = (IDimXmlAttribute)attrs.nextElement();
				// Names are compared exactly, so "Read-Only" or "readonly" is not matched; unknown
				// attributes fall through without error, and a repeated attribute keeps its last
				// value.
				if( attr.getLocalName().Equals( "read-only" ) )
				{
					// Conversion from the attribute text is done by
					// DimUtils.convertStringToBoolean; the accepted spellings are defined there.
					this.readOnly = DimUtils.convertStringToBoolean( attr.getValue() );
				}
				else
					if( attr.getLocalName().Equals( "hidden" ) )
					{
						this.hidden = DimUtils.convertStringToBoolean( attr.getValue() );
					}
					else
						if( attr.getLocalName().Equals( "system" ) )
						{
							this.system = DimUtils.convertStringToBoolean( attr.getValue() );
						}
						else
							if( attr.getLocalName().Equals( "vital" ) )
							{
								this.vital = DimUtils.convertStringToBoolean( attr.getValue() );
							}
							else
								if( attr.getLocalName().Equals( "archive" ) )
								{
									this.archive = DimUtils.convertStringToBoolean( attr.getValue() );
								}
			}
		}

		public virtual bool isHidden()
		{
			return (bool)this.hidden;
		}

		public virtual void setHidden( bool isHidden )
		{
			this.hidden = isHidden;
		}

		public virtual bool isReadOnly()
		{
			return (bool)this.readOnly;
		}

		public virtual void setReadOnly( bool isReadOnly )
		{
			this.readOnly = isReadOnly;
		}

		public virtual bool isSystem()
		{
			return (bool)this.system;
		}

		public virtual void setSystem( bool isSystem )
		{
			this.system = isSystem;
		}

		public virtual bool isVital()
		{
			return (bool)this.vital;
		}

		public virtual void setVital( bool isVital )
		{
			this.vital = isVital;
		}

		public virtual bool isArchive()
		{
			return (bool)this.archive;
		}

		public virtual void setArchive( bool isArchive )
		{
			this.archive = isArchive;
		}

		/** @exception com.minonex.dim.factory.DimWriteException  */
		[JavaThrownExceptions( new string[]{"1;com/minonex/dim/factory/DimWriteException;"} )]
		[JavaFlags( 0x4 )]
		public override void write( IDimXmlTextWriter writer )
		{
			// false is passed as the default for every flag, matching the starting state set in
			// __javac_initflags__ that parse keeps when an attribute is absent.
			writer.writeAttributeBoolean( "read-only", this.readOnly, false );
			writer.writeAttributeBoolean( "hidden", this.hidden, false );
			writer.writeAttributeBoolean( "system", this.system, false );
			writer.writeAttributeBoolean( "vital", this.vital, false );
			writer.writeAttributeBoolean( "archive", this.archive, false );
		}

		public override string ToString()
		{
			// Builds the text by nesting StringBuffer appends. Example: only hidden set gives
			// "readOnly (false)  hidden (true)  system (false) vital (false) archive (false)",
			// with two spaces before hidden and system and one before vital and archive.
			return (string)new StringBuffer().append( new StringBuffer().append( new StringBuffer().append( new StringBuffer().append( new StringBuffer().append( new StringBuffer().append( new StringBuffer().append( new StringBuffer().append( new StringBuffer().append( new StringBuffer().append( "readOnly (" ).append( this.readOnly ).ToString() ).append( ")  hidden (" ).ToString() ).append( this.hidden ).ToString() ).append( ")  system (" ).ToString() ).append( this.system ).ToString() ).append( ") vital (" ).ToString() ).append( this.vital ).ToString() ).append( ") archive (" ).ToString() ).append( this.archive ).ToString() ).append( ")" ).ToString();
		}

		[EditorBrowsable( System.ComponentModel.EditorBrowsableState.Never )]
		[JavaFlags( 0x8002 )]
		private void __javac_initflags__()
		{
			// All five flags start false, the same values as the DEFAULT_* constants below.
			this.readOnly = (bool)false;
			this.hidden = (bool)false;
			this.system = (bool)false;
			this.vital = (bool)false;
			this.archive = (bool)false;
		}

		private const bool DEFAULT_READ_ONLY_VALUE = false;
		private const bool DEFAULT_HIDDEN_VALUE = false;
		private const bool DEFAULT_SYSTEM_VALUE = false;
		private const bool DEFAULT_VITAL_VALUE = false;
		private const bool DEFAULT_ARCHIVE_VALUE = false;
		private bool readOnly;
		private bool hidden;
		private bool system;
		private bool vital;
		private bool archive;
	}
}
