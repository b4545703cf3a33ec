/*
 * Models an update to Windows LSA privileges for a system account, adding an operation type,
 * either add or remove, to the account data the base class handles. Parsing runs in two stages:
 * parseAttribute picks up operationType while attributes are read, and validateParse afterwards
 * rejects a node that never supplied it. writeAttributes emits the inherited attributes followed
 * by operationType.
 */
using System;
using System.Runtime.InteropServices;
using java.lang;
using java.util;
using com.minonex.dim;
using com.minonex.dim.util;
using com.minonex.dim.factory;
using com.ms.vjsharp.cor;

namespace com.minonex.dim.impl
{
	[JavaFlags( 0x20 )]
	[ComVisible( false )]
	[JavaInterfaces( new string[]{"1;com/minonex/dim/IDimWindowsLSAPrivilegeUpdate;"} )]
	public class DimWindowsLSAPrivilegeUpdateImpl : AbstractDimSystemAccount
		, IDimWindowsLSAPrivilegeUpdate
	{
		// Leaves operationType null; parsing or setOperationType must supply it before
		// writeAttributes, which reads its XML string.
		[JavaFlags( 0x4 )]
		public DimWindowsLSAPrivilegeUpdateImpl( DeveloperInstallationManifestImpl dim, AbstractDimObject parent ) : base( dim, parent )
		{
		}

		[JavaFlags( 0x4 )]
		public DimWindowsLSAPrivilegeUpdateImpl( string id, WindowsLSAPrivilegeUpdateOperationType operationType, DeveloperInstallationManifestImpl dim, AbstractDimObject parent ) : base( id, dim, parent )
		{
			this.operationType = operationType;
		}

		[JavaFlags( 0x4 )]
		public override string getElementName()
		{
			return (string)"windowsLSAPrivilegeUpdate";
		}

		/** @exception com.minonex.dim.factory.DimParseException  */
		[JavaThrownExceptions( new string[]{"1;com/minonex/dim/factory/DimParseException;"} )]
		[JavaFlags( 0x4 )]
		public override void parseAttribute( IDimXmlAttribute attrib )
		{
			// Base attributes are handled first, so this override only adds the operationType case
			// and leaves every other name to the base.
			base.parseAttribute( attrib );
			string name = attrib.getLocalName();
			if( name != null && name.Equals( "operationType" ) )
			{
				string value = attrib.getValue();
				// The value must equal one enumeration's XML string exactly; a case difference, an
				// empty value or a null value falls to the error branch, which names the attribute
				// and the bad value.
				if( WindowsLSAPrivilegeUpdateOperationType.ADD_PRIVILEGES.getXmlString().Equals( value ) )
				{
					this.operationType = WindowsLSAPrivilegeUpdateOperationType.ADD_PRIVILEGES;
				}
				else
					if( WindowsLSAPrivilegeUpdateOperationType.REMOVE_PRIVILEGES.getXmlString().Equals( value ) )
					{
						this.operationType = WindowsLSAPrivilegeUpdateOperationType.REMOVE_PRIVILEGES;
					}
					else
					{
						throw new DimParseException( LocalizedStringResolver.resolve( "com.minonex.dim.i18n.DimResources", "parseError.invalidEnumerationValue", new string[]{ name, value } ) );
					}
			}
		}

		/** @exception com.minonex.dim.factory.DimParseException  */
		[JavaThrownExceptions( new string[]{"1;com/minonex/dim/factory/DimParseException;"} )]
		[JavaFlags( 0x4 )]
		public override void validateParse( IDimXmlNode baseNode )
		{
			base.validateParse( baseNode );
			// Catches a node with no operationType attribute, since parseAttribute only runs for
			// attributes that are present.
			if( this.operationType == null )
			{
				throw new DimParseException( LocalizedStringResolver.resolve( "com.minonex.dim.i18n.DimResources", "parseError.missingAttribute", new string[]{ baseNode.getLocalName(), "operationType" } ) );
			}
		}

		public virtual void setOperationType(WindowsLSAPrivilegeUpdateOperationType operationType)
		{
			// Null is refused, so a type set through here is never null.
			if (operationType == null)
				throw new java.lang.IllegalArgumentException(com.minonex.dim.impl.LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.null", new string[] { "operationType" }));
			this.operationType = operationType;
		}

		public virtual WindowsLSAPrivilegeUpdateOperationType getOperationType()
		{
			return this.operationType;
		}

		/** @exception com.minonex.dim.factory.DimWriteException  */
		[JavaThrownExceptions( new string[]{"1;com/minonex/dim/factory/DimWriteException;"} )]
		[JavaFlags( 0x4 )]
		public override void writeAttributes( IDimXmlTextWriter writer )
		{
			base.writeAttributes( writer );
			// Written as the enumeration's XML string, the same form parseAttribute compares
			// against, so the output parses back to the same value.
			writer.writeRequiredAttributeString( "operationType", this.operationType.getXmlString() );
		}

		private WindowsLSAPrivilegeUpdateOperationType operationType;
	}
}
