using System;
using System.IO;
using System.Xml;
using System.Xml.Schema;
using System.Reflection;
using System.Runtime.InteropServices;

using com.minonex.dim.factory;

namespace com.minonex.dim.factory {
	
	/// <summary>     Caches some non-critical (say, startup) static memory
	/// so that references remain intact
	/// and GC doesn't occur.
	/// </summary>
	[ComVisible(false)]
	[com.ms.vjsharp.cor.JavaFlags(32)]
	public class ResourceCache {
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static System.String DIM_SCHEMA_RESOURCE = "com.minonex.dim.factory.xsd.dim.xsd";
		
		private static XmlSchema xmlSchema = null;
		
		/// <summary> Given an assembly and the name of an XML resource within it,
		/// returns an XmlReader with the XML contents of the resource.
		/// 
		/// </summary>
		/// <param name="schemaAssembly">
		/// </param>
		/// <param name="resourceName">   
		/// </param>
		/// <returns>   an XML reader for the named assembly resource
		/// </returns>
		[com.ms.vjsharp.cor.JavaFlags(12)]
		public static XmlReader getEmbeddedXml(Assembly schemaAssembly, System.String resourceName) {
			Stream inputStream = schemaAssembly.GetManifestResourceStream(resourceName);
			return new XmlTextReader(inputStream);
		}
		
		/// <summary> Returns the XmlSchema for DIMs.
		/// 
		/// </summary>
		/// <returns>   the DIM XML Schema, read once and then cached
		/// </returns>
		[com.ms.vjsharp.cor.JavaFlags(12)]
		public static XmlSchema getDimSchema() {
			if (xmlSchema == null) {
				Assembly schemaAssembly = Assembly.GetExecutingAssembly();
				XmlReader schemaReader = null;
				
				try {
					schemaReader = getEmbeddedXml(schemaAssembly, "com.minonex.dim.factory.xsd.dim.xsd");
					
					// Read from the schemaReader, as opposed to file name so that we can define our schema in the component
					xmlSchema = XmlSchema.Read(schemaReader, null);
				}
				finally {
					if (schemaReader != null)
						schemaReader.Close();
				}
			}
			return xmlSchema;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(0)]
		public ResourceCache() {
		}
		[com.ms.vjsharp.cor.JavaFlags(32772)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone() {
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		
		[com.ms.vjsharp.cor.JavaFlags(32769)]
		public override System.String ToString() {
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}
	}
}
