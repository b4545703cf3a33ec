/*
 * Holds a four-part version number as strings, with major and minor required and build and
 * revision optional, and moves it to and from XML attributes. Every constructor and parse funnel
 * through configureObject, so the same setter checks apply whether the version is built in code or
 * read from a manifest node. parse gathers all attributes first and checks major and minor itself,
 * so a blank value surfaces as DimParseException rather than the setters'
 * IllegalArgumentException. write emits the four attributes, and ToString joins the set parts with
 * dots.
 */
using System;
using java.lang;
using java.util;
using System.Runtime.InteropServices;
using com.minonex.dim;
using com.minonex.dim.util;
using com.minonex.dim.factory;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;

namespace com.minonex.dim.impl
{
	[JavaFlags( 0x20 )]
	[ComVisible( false )]
	[JavaInterfaces( new string[]{"1;com/minonex/dim/IDimVersion;"} )]
	public partial class DimVersionImpl : AbstractDimObject
		, IDimVersion
	{
		// Defaults to version 1.0 with the default build and revision.
		[JavaFlags( 0x4 )]
		public DimVersionImpl( DeveloperInstallationManifestImpl dim, AbstractDimObject parent ) : this( "1", "0", (string)DEFAULT_BUILD, (string)DEFAULT_REVISION, dim, parent )
		{
		}

		[JavaFlags( 0x4 )]
		public DimVersionImpl( string major, string minor, DeveloperInstallationManifestImpl dim, AbstractDimObject parent ) : this( major, minor, (string)DEFAULT_BUILD, (string)DEFAULT_REVISION, dim, parent )
		{
		}

		[JavaFlags( 0x4 )]
		public DimVersionImpl( string major, string minor, string build, DeveloperInstallationManifestImpl dim, AbstractDimObject parent ) : this( major, minor, build, (string)DEFAULT_REVISION, dim, parent )
		{
		}

		// The other constructors chain here; because configureObject goes through the setters, a
		// null or blank major or minor makes construction throw IllegalArgumentException.
		[JavaFlags( 0x4 )]
		public DimVersionImpl( string major, string minor, string build, string revision, DeveloperInstallationManifestImpl dim, AbstractDimObject parent ) : base( dim, parent )
		{
			this.configureObject( major, minor, build, revision );
		}

		// Assigns in order, so if setMinor throws, major has already taken its new value while
		// build and revision are untouched.
		private void configureObject( string major, string minor, string build, string revision )
		{
			this.setMajor( major );
			this.setMinor( minor );
			this.setBuild( build );
			this.setRevision( revision );
		}

		/** @exception com.minonex.dim.factory.DimParseException  */
		[JavaThrownExceptions( new string[]{"1;com/minonex/dim/factory/DimParseException;"} )]
		[JavaFlags( 0x4 )]
		public override void parse( IDimXmlNode node )
		{
			string major = null;
			string minor = null;
			// Build and revision start at their defaults, so a node without those attributes
			// resets them rather than keeping values from before the parse.
			string build = (string)DEFAULT_BUILD;
			string revision = (string)DEFAULT_REVISION;
			var attrs = node.attributes();
			// Attributes are matched by local name; any other attribute, or one without a local
			// name, is ignored, and a repeated name keeps its last value.
			while( attrs.hasMoreElements() )
			{
				var attr = (IDimXmlAttribute)attrs.nextElement();
				string name = attr.getLocalName();
				if( name != null )
				{
					if( name.Equals( "major" ) )
					{
						major = attr.getValue();
					}
					else
						if( name.Equals( "minor" ) )
						{
							minor = attr.getValue();
						}
						else
							if( name.Equals( "build" ) )
							{
								build = attr.getValue();
							}
							else
								if( name.Equals( "revision" ) )
								{
									revision = attr.getValue();
								}
				}
			}
			// Whitespace-only counts as missing: major="  " trims to length 0 and fails here, with
			// the node name and the missing part in the message.
			if( major == null || StringImpl.trim( major ).Length == 0 )
			{
				throw new DimParseException( LocalizedStringResolver.resolve( "com.minonex.dim.i18n.DimResources", "parseError.missingChild", new string[]{ node.getLocalName(), "major" } ) );
			}
			if( minor == null || StringImpl.trim( minor ).Length == 0 )
			{
				throw new DimParseException( LocalizedStringResolver.resolve( "com.minonex.dim.i18n.DimResources", "parseError.missingChild", new string[]{ node.getLocalName(), "minor" } ) );
			}
			// Reached only with both required parts present, so the setters' checks cannot fail
			// here.
			this.configureObject( major, minor, build, revision );
		}

		public virtual string getMajor()
		{
			return (string)this.major;
		}

		public virtual string getMinor()
		{
			return (string)this.minor;
		}

		// Rejects null or whitespace-only input but stores the value untrimmed, so " 2 " is kept
		// with its spaces.
		public virtual void setMajor( string major )
		{
			if( major == null || StringImpl.trim( major ).Length == 0 )
			{
				throw new java.lang.IllegalArgumentException( LocalizedStringResolver.resolve( "com.minonex.dim.i18n.DimResources", "invalidParameter.empty", new string[]{ "major" } ) );
			}
			this.major = major;
		}

		public virtual void setMinor( string minor )
		{
			if( minor == null || StringImpl.trim( minor ).Length == 0 )
			{
				throw new java.lang.IllegalArgumentException( LocalizedStringResolver.resolve( "com.minonex.dim.i18n.DimResources", "invalidParameter.empty", new string[]{ "minor" } ) );
			}
			this.minor = minor;
		}

		public virtual string getBuild()
		{
			return (string)this.build;
		}

		// No check here: build may be null or empty, which ToString treats as absent.
		public virtual void setBuild( string build )
		{
			this.build = build;
		}

		public virtual string getRevision()
		{
			return (string)this.revision;
		}

		public virtual void setRevision( string revision )
		{
			this.revision = revision;
		}

		/** @exception com.minonex.dim.factory.DimWriteException  */
		[JavaThrownExceptions( new string[]{"1;com/minonex/dim/factory/DimWriteException;"} )]
		[JavaFlags( 0x4 )]
		public override void write( IDimXmlTextWriter writer )
		{
			// major and minor use the required-attribute call; build and revision are passed
			// together with their defaults.
			writer.writeRequiredAttributeString( "major", this.getMajor() );
			writer.writeRequiredAttributeString( "minor", this.getMinor() );
			writer.writeAttributeString( "build", this.getBuild(), (string)DEFAULT_BUILD );
			writer.writeAttributeString( "revision", this.getRevision(), (string)DEFAULT_REVISION );
		}

		public override string ToString()
		{
			var buf = (StringBuffer)new StringBuffer();
			buf.append( this.major );
			buf.append( "." ).append( this.minor );
			if( this.build != null && this.build.Length > 0 )
			{
				buf.append( "." ).append( this.build );
				if( this.revision != null && this.revision.Length > 0 )
				{
					buf.append( "." ).append( this.revision );
				}
			}
			return (string)buf.ToString();
		}

		[JavaFlags( 0x1A )]
		private static string DEFAULT_MAJOR = "1";
		[JavaFlags( 0x1A )]
		private static string DEFAULT_MINOR = "0";
		[JavaFlags( 0x1A )]
		private static string DEFAULT_BUILD;
		[JavaFlags( 0x1A )]
		private static string DEFAULT_REVISION;
		// major and minor are non-blank once any constructor completes; build and revision may be
		// null or empty.
		private string major;
		private string minor;
		private string build;
		private string revision;
	}
}
