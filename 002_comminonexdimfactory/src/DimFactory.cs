using System;
using System.IO;
using System.Xml;
using System.Xml.Schema;
using System.Runtime.InteropServices;

using com.minonex.dim.factory;
using com.minonex.dim.impl;

namespace com.minonex.dim.factory {
	
	/// <summary> Default implementation of the {@link AbstractDimFactory} class.
	/// </summary>
	/// <seealso cref="AbstractDimFactory">
	/// </seealso>
	[ClassInterface(ClassInterfaceType.None)]
	public partial class DimFactory:AbstractDimFactory {
		
		[ComVisible(false)]
		[com.ms.vjsharp.cor.JavaFlags(32)]
		public class DimValidationEventHandler:AbstractDimFactory.DimValidationEventHandlerBase {
			/// <summary>
			/// Handles each validation error encountered while performing a 
			/// validation run.
			///
			/// </summary>
			/// <param name="sender">the callback invoc, specific to the parser</param>
			/// <param name="args">specific metadata about each error encountered</param>
			[com.ms.vjsharp.cor.JavaFlags(4)]
			public override void  onValidationEvent(Object sender, ValidationEventArgs args) {
				int level;
				
				if (args.Severity.Equals(XmlSeverityType.Error))
					level = 0;
				else
					level = 1;
				
				System.String message = args.Message;
				XmlSchemaException ex = args.Exception;
				int line = - 1;
				int column = - 1;
				if (ex != null) {
					line = ex.LineNumber;
					column = ex.LinePosition;
				}
				
				processValidationMessage(line, column, message, level);
			}
			
			private DimFactory outerInstance;
			
			[com.ms.vjsharp.cor.JavaFlags(0)]
			public DimValidationEventHandler(DimFactory enclosingInstance)
				: base(enclosingInstance)
			{
				outerInstance = enclosingInstance;
			}
		}
		
		/// <summary>Creates a XmlReader instance to parse a named XML file.  If
		/// <code>validate</code> is true, the reader will be a validating reader, which
		/// conditions the underlying text reader to validate XML based on the DIM
		/// schema.  Please note that the code makes no attempt to verify that
		/// inputFile is valid.
		/// </summary>
		/// <param name="inputFile">the XML input file
		/// </param>
		/// <param name="validate">indicates whether or not schema validation
		/// should be performed during the reading of the file
		/// </param>
		/// <param name="validationHandler">listens to validation messages
		/// issued during a validating parse of <code>inputFile</code>.  This
		/// argument may be null if no validation is performed 
		/// (<code>validate</code> is false)
		/// </param>
		/// <returns> an XmlReader associated with the file</returns>
		/// <throws>  DimParseException </throws>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/factory/DimParseException;")]
		private static XmlReader createDimXmlReader(FileInfo inputFile, bool validate, DimValidationEventHandler validationHandler) {
			Stream inputStream = inputFile.OpenRead();
			
			// Create the underlying XmlReader
			XmlReader xr = new XmlTextReader(inputStream) { XmlResolver = null };
			
			if (validate) {
				XmlSchema schema = ResourceCache.getDimSchema();
				
				XmlSchemaCollection col = new XmlSchemaCollection();
				col.Add(schema);
				
				// wrap the reader in a validating reader
				XmlValidatingReader vr = new XmlValidatingReader(xr);
				// the validator takes the schema from Schemas only while it has a resolver: give it one that resolves nothing
				vr.XmlResolver = new System.Xml.Resolvers.XmlPreloadedResolver(System.Xml.Resolvers.XmlKnownDtds.None);
				
				if (validationHandler != null) {
					vr.ValidationEventHandler += new ValidationEventHandler(validationHandler.onValidationEvent);
				}
				
				vr.Schemas.Add(col);
				xr = vr;
			}
			
			return xr;
		}
		
		/// <summary>Reads a named XML file into a document, through a validating
		/// reader if <code>validate</code> is true.  The reader is closed when the
		/// document is read.
		/// </summary>
		/// <returns> the XML document of the file</returns>
		/// <throws>  DimValidationException if the validation handler saw an error </throws>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/factory/DimParseException;")]
		private static XmlDocument loadDocument(System.String inputPath, bool validate, DimValidationEventHandler validationHandler) {
			XmlReader reader = createDimXmlReader(new FileInfo(inputPath), validate, validationHandler);
			XmlDocument document = new XmlDocument();
			try {
				document.Load(reader);
			}
			finally {
				reader.Close();
			}
			
			if (validationHandler != null && validationHandler.hasErrorOccurred()) {
				System.String bundle = "com.minonex.dim.i18n.DimResources";
				throw new DimValidationException(LocalizedStringResolver.resolve(bundle, "parseError.validationFailure"), validationHandler.getValidationMessages());
			}
			
			return document;
		}
		
		/// <param name="dim">
		/// </param>
		/// <param name="outputPath">
		/// </param>
		/// <throws>  DimWriteException </throws>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/factory/DimWriteException;")]
		[com.ms.vjsharp.cor.JavaFlags(4)]
		public override void  storeDimInternal(DeveloperInstallationManifestImpl dim, System.String outputPath) {
			XmlTextWriter writer = new XmlTextWriter(outputPath, System.Text.Encoding.UTF8);
			try {
				writer.Formatting = Formatting.Indented;
				writer.WriteStartDocument();
				dim.write(new DimXmlTextWriterImpl(writer));
				writer.WriteEndDocument();
			}
			finally {
				writer.Close();
			}
		}
		
		/// <param name="inputPath">
		/// </param>
		/// <throws>  DimParseException </throws>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/factory/DimParseException;")]
		[com.ms.vjsharp.cor.JavaFlags(4)]
		public override void  validateDimInternal(System.String inputPath) {
			loadDocument(inputPath, true, new DimValidationEventHandler(this));
		}
		
		/// <param name="inputPath">
		/// </param>
		/// <param name="validate">
		/// </param>
		/// <returns>
		/// </returns>
		/// <throws>  DimParseException </throws>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/factory/DimParseException;")]
		[com.ms.vjsharp.cor.JavaFlags(4)]
		public override DeveloperInstallationManifestImpl loadDimInternal(System.String inputPath, bool validate) {
			DimValidationEventHandler handler = null;
			
			if (validate)
				handler = new DimValidationEventHandler(this);
			
			XmlDocument document = loadDocument(inputPath, validate, handler);
			
			XmlNode root = document.DocumentElement;
			System.String name = root.LocalName;
			if (!System.String.Equals(name, ("DIM"))) {
				System.String key = "parseError.unexpectedXmlRoot";
				System.String bundle = "com.minonex.dim.i18n.DimResources";
				System.String[] args = new System.String[]{name};
				
				throw new DimParseException(LocalizedStringResolver.resolve(bundle, key, args));
			}
			
			return DeveloperInstallationManifestImpl.parse(new DimXmlNodeImpl(root));
		}
	}
}
