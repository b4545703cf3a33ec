/*
 * Provides the shared base layer for creating, loading, validating and storing developer
 * installation manifests, plus a base XML writer, the exception and result types they report with,
 * and an action base with empty hooks. AbstractDimFactory's public operations check their
 * arguments inside a try block, then call abstract *Internal methods that a subclass implements.
 * Any exception is wrapped and handed to the factory's single ErrorManager through the handleAs
 * method that matches the operation's declared exception; if that call returns instead of
 * throwing, the operation returns null or nothing. validateDim is the exception: a
 * DimValidationException from validateDimInternal becomes a DimValidationResultImpl with valid
 * false and the collected messages. AbstractDimXmlTextWriter turns typed attribute values into
 * strings and drops null or default-valued attributes before calling its subclass's raw write
 * methods.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System;

namespace com.minonex.dim.factory
{
	[JavaFlags(1056), JavaInterfaces("1;com/minonex/dim/factory/IDimFactory;"), ComVisible(false)]
	public abstract class AbstractDimFactory : com.minonex.dim.factory.IDimFactory
	{
		/// <summary>
		/// Severity codes for validation messages; formatValidationMessage and
		/// processValidationMessage test only for ERROR, so any other value, not just 1, is treated
		/// as a warning.
		/// </summary>
		[JavaFlags(28)]
		public const int VALIDATION_SEVERITY_ERROR = 0;
		
		[JavaFlags(28)]
		public const int VALIDATION_SEVERITY_WARNING = 1;
		
		/// <summary>
		/// Created once per factory in __init and shared by getLastError and all four handleAs
		/// methods, so every operation on this instance reports through the same manager.
		/// </summary>
		private com.minonex.dim.impl.ErrorManager errorManager;
		
		/// <summary>
		/// Subclass hook called by validateDim only after the path is known to be non-blank and
		/// existing; returning normally means the file is valid, throwing DimValidationException
		/// means invalid with messages, and any other exception is treated as a parse failure.
		/// </summary>
		[JavaFlags(1028), JavaThrownExceptions("1;com/minonex/dim/factory/DimParseException;")]
		public abstract void  validateDimInternal(string inputPath);
		/// <summary>
		/// Called by storeDim only with a non-null manifest already cast to the implementation type
		/// and an output path that is not null or whitespace.
		/// </summary>
		[JavaFlags(1028), JavaThrownExceptions("1;com/minonex/dim/factory/DimWriteException;")]
		public abstract void  storeDimInternal(com.minonex.dim.impl.DeveloperInstallationManifestImpl dim, string outputPath);
		/// <summary>
		/// Called by loadDim only with an existing path; the returned object then has setFileName
		/// called on it, so a null return raises an exception that loadDim reports as a parse
		/// failure.
		/// </summary>
		[JavaFlags(1028), JavaThrownExceptions("1;com/minonex/dim/factory/DimParseException;")]
		public abstract com.minonex.dim.impl.DeveloperInstallationManifestImpl loadDimInternal(string inputPath, bool validate);
		/// <summary>
		/// Builds one localized line for a validation message by choosing the error or warning
		/// template and passing it line, position and text as three string arguments; for example
		/// (12, 5, "bad", 1) uses the warning key with {"12", "5", "bad"}.
		/// </summary>
		[JavaFlags(12)]
		public static string formatValidationMessage(int lineNumber, int linePosition, string msg, int severity)
		{
			// A null message is replaced with the localized unknown-error text, so the template
			// always receives three non-null arguments.
			if (msg == null)
				msg = com.minonex.dim.impl.LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "unknownErrorMessage");
			System.String msgKey;
			if (severity == com.minonex.dim.factory.AbstractDimFactory.VALIDATION_SEVERITY_ERROR)
				msgKey = "DimFactory.validationMessage.errorMessage";
			else
				msgKey = "DimFactory.validationMessage.errorWarning";
			return (com.minonex.dim.impl.LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", msgKey, new String[]{System.Convert.ToString(lineNumber), System.Convert.ToString(linePosition), msg}));
		}
		
		/// <summary>
		/// Shared precondition for loadDim and validateDim; a null or whitespace path raises
		/// IllegalArgumentException, a path that does not exist raises DimParseException, and both
		/// are thrown inside the callers' try blocks so they end up in handleAsDimParseException.
		/// </summary>
		[JavaThrownExceptions("1;com/minonex/dim/factory/DimParseException;")]
		private static void  validateInputPath(string inputPath)
		{
			if (inputPath == null || StringImpl.length(StringImpl.trim(inputPath)) == 0)
				throw new java.lang.IllegalArgumentException(com.minonex.dim.impl.LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.empty", new String[]{"inputPath"}));
			
			java.io.File inputFile = new java.io.File(inputPath);
			// java.io.File.exists is also true for a directory, so only non-existence is rejected
			// here.
			if (!inputFile.exists())
				throw new com.minonex.dim.factory.DimParseException(com.minonex.dim.impl.LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "DimFactory.invalidFileName", new String[]{inputPath}));
		}
		
		/// <summary>
		/// Returns whatever the shared errorManager recorded; the handleAs methods are what feed
		/// it.
		/// </summary>
		public virtual com.minonex.dim.IDimException getLastError()
		{
			return errorManager.getLastError();
		}
		
		/// <summary>
		/// The four handleAs methods differ only in which ErrorManager call they make, which
		/// decides the kind of exception reported; each public operation uses the one matching the
		/// exception type it declares.
		/// </summary>
		[JavaFlags(4)]
		public virtual void  handleAsThrowable(java.lang.Throwable th)
		{
			errorManager.handleAsThrowable(th);
		}
		
		[JavaFlags(4), JavaThrownExceptions("1;com/minonex/dim/DimException;")]
		public virtual void  handleAsDimException(java.lang.Throwable th)
		{
			errorManager.handleAsDimException(th);
		}
		
		[JavaFlags(4), JavaThrownExceptions("1;com/minonex/dim/factory/DimParseException;")]
		public virtual void  handleAsDimParseException(java.lang.Throwable th)
		{
			errorManager.handleAsDimParseException(th);
		}
		
		[JavaFlags(4), JavaThrownExceptions("1;com/minonex/dim/factory/DimWriteException;")]
		public virtual void  handleAsDimWriteException(java.lang.Throwable th)
		{
			errorManager.handleAsDimWriteException(th);
		}
		
		/// <summary>
		/// Passes a null uuid, which skips the uuid format check in the two-argument overload.
		/// </summary>
		[JavaThrownExceptions("1;com/minonex/dim/DimException;")]
		public virtual com.minonex.dim.IDeveloperInstallationManifest createDim(string name)
		{
			return createDim(null, name);
		}
		
		[JavaThrownExceptions("1;com/minonex/dim/DimException;")]
		public virtual com.minonex.dim.IDeveloperInstallationManifest createDim(string uuid, string name)
		{
			try
			{
				// The uuid is checked only when supplied; an invalid one raises
				// IllegalArgumentException, which the catch below reports through
				// handleAsDimException like any constructor failure.
				if (uuid != null && !com.minonex.dim.impl.DimUtils.isValidUuid(uuid))
					throw new java.lang.IllegalArgumentException(com.minonex.dim.impl.LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidUuidType", new String[]{"uuid", uuid}));
				return new com.minonex.dim.impl.DeveloperInstallationManifestImpl(uuid, name);
			}
			catch (System.Exception e)
			{
				// Throwable.wrap turns the caught System.Exception into a java.lang.Throwable so
				// the manager can handle it.
				handleAsDimException(java.lang.Throwable.wrap(e));
				// Reached only when the handler returns without throwing, so callers must allow
				// for a null manifest.
				return null;
			}
		}
		
		[JavaThrownExceptions("1;com/minonex/dim/factory/DimWriteException;")]
		public virtual void  storeDim(com.minonex.dim.IDeveloperInstallationManifest dim, string outputPath)
		{
			try
			{
				// Both argument checks run inside the try block, so a null manifest or blank path
				// is reported as a write failure through the handler rather than escaping as
				// IllegalArgumentException.
				if (dim == null)
					throw new java.lang.IllegalArgumentException(com.minonex.dim.impl.LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.null", new String[]{"dim"}));
				if (outputPath == null || StringImpl.length(StringImpl.trim(outputPath)) == 0)
					throw new java.lang.IllegalArgumentException(com.minonex.dim.impl.LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "invalidParameter.empty", new String[]{"outputPath"}));
				// The cast fails for any IDeveloperInstallationManifest that is not a
				// DeveloperInstallationManifestImpl; that failure is also caught and reported as a
				// write error, and if the handler returns, storeDim ends silently.
				storeDimInternal((com.minonex.dim.impl.DeveloperInstallationManifestImpl) dim, outputPath);
			}
			catch (System.Exception e)
			{
				handleAsDimWriteException(java.lang.Throwable.wrap(e));
			}
		}
		
		[JavaThrownExceptions("1;com/minonex/dim/factory/DimParseException;")]
		public virtual com.minonex.dim.IDeveloperInstallationManifest loadDim(string inputPath, bool validate)
		{
			try
			{
				// Path checks run before the subclass is called, so loadDimInternal never sees a
				// blank or missing path.
				validateInputPath(inputPath);
				com.minonex.dim.impl.DeveloperInstallationManifestImpl dim = loadDimInternal(inputPath, validate);
				// Records the path the manifest was read from on the loaded object after parsing
				// succeeds.
				dim.setFileName(inputPath);
				return dim;
			}
			catch (System.Exception e)
			{
				handleAsDimParseException(java.lang.Throwable.wrap(e));
				// Returned only if handleAsDimParseException does not throw.
				return null;
			}
		}
		
		[JavaThrownExceptions("1;com/minonex/dim/factory/DimParseException;")]
		public virtual com.minonex.dim.factory.IDimValidationResult validateDim(string inputPath)
		{
			try
			{
				// A bad path is not a validation result: it throws here and goes to the general
				// catch, not into the returned messages.
				validateInputPath(inputPath);
				validateDimInternal(inputPath);
				// A valid file yields an empty message array, never null.
				return new com.minonex.dim.factory.DimValidationResultImpl(true, new String[0]);
			}
			catch (com.minonex.dim.factory.DimValidationException e)
			{
				return new com.minonex.dim.factory.DimValidationResultImpl(false, e.getValidationMessages());
			}
			catch (System.Exception e)
			{
				// Path problems, I/O failures and any other exception are reported as parse
				// failures; null comes back only if the handler returns.
				handleAsDimParseException(java.lang.Throwable.wrap(e));
				return null;
			}
		}
		
		[JavaFlags(0)]
		public AbstractDimFactory()
		{
			// Creates the errorManager, so subclasses get a usable manager as soon as the base
			// constructor has run.
			__init();
		}
		
		[JavaFlags(32770), EditorBrowsable(EditorBrowsableState.Advanced)]
		private void  __init()
		{
			errorManager = new com.minonex.dim.impl.ErrorManager();
		}
		
		[JavaFlags(32772), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			// The copy returned comes from base.MemberwiseClone, which is shallow, so a clone
			// shares its errorManager and therefore its last error with the original.
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		
		[JavaFlags(32769)]
		public override System.String ToString()
		{
			return ObjectImpl.jloToString(this);
		}
		/// <summary>
		/// Collects formatted messages while a schema validation runs; a subclass implements
		/// onValidationEvent and turns each event into a processValidationMessage call, and
		/// afterwards hasErrorOccurred and getValidationMessages give the outcome as a string array
		/// of the kind DimValidationException and DimValidationResultImpl carry.
		/// </summary>
		[JavaFlags(1060), ComVisible(false), Inner]
		public abstract class DimValidationEventHandlerBase
		{
			/// <summary>
			/// Set on the first error-severity message and never cleared, so later warnings cannot
			/// hide an earlier error.
			/// </summary>
			private bool errorOccurred;
			
			/// <summary>
			/// Holds formatted message strings in the order they arrived, warnings and errors
			/// mixed.
			/// </summary>
			private System.Collections.ArrayList validationMessages;
			
			private com.minonex.dim.factory.AbstractDimFactory _enclosing;
			
			[JavaFlags(4)]
			public virtual void  processValidationMessage(int lineNumber, int linePosition, string msg, int severity)
			{
				// Severity 0 marks the run as failed while still recording the text; for example a
				// warning then an error leaves errorOccurred true and two messages in that order.
				if (severity == com.minonex.dim.factory.AbstractDimFactory.VALIDATION_SEVERITY_ERROR)
					this.errorOccurred = true;
				validationMessages.Add(com.minonex.dim.factory.AbstractDimFactory.formatValidationMessage(lineNumber, linePosition, msg, severity));
			}
			
			// handles one message of a schema validation
			[JavaFlags(1028)]
			public abstract void  onValidationEvent(object sender, System.Xml.Schema.ValidationEventArgs args);
			
			[JavaFlags(4)]
			public virtual bool hasErrorOccurred()
			{
				return this.errorOccurred;
			}
			
			/// <summary>
			/// Copies the list into a new array on every call, so callers can change the array
			/// without affecting the handler; no messages gives a zero-length array.
			/// </summary>
			[JavaFlags(4)]
			public virtual System.String[] getValidationMessages()
			{
				System.String[] messages;
				messages = new String[validationMessages.Count];
				validationMessages.CopyTo(messages);
				return messages;
			}
			
			[JavaFlags(4)]
			public DimValidationEventHandlerBase(com.minonex.dim.factory.AbstractDimFactory a)
			{
				this._enclosing = a;
				// Calling GetType on the factory makes a null factory fail here with
				// NullReferenceException.
				System.Type unusedClass = a.GetType();
				__init();
			}
			
			[JavaFlags(32770), EditorBrowsable(EditorBrowsableState.Advanced)]
			private void  __init()
			{
				// Starts each handler with no error flagged and an empty message list.
				errorOccurred = false;
				validationMessages = new System.Collections.ArrayList();
			}
			
			[JavaFlags(32772), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual System.Object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			
			[JavaFlags(32769)]
			public override System.String ToString()
			{
				return ObjectImpl.jloToString(this);
			}
		}
	}
}
namespace com.minonex.dim.factory
{
	/// <summary>
	/// Base for manifest XML output: element and text calls pass straight through to the subclass,
	/// while attribute calls add null checks, typed-to-string conversion and omission of values
	/// equal to their default before the matching writeAttributeStringInternal overload runs.
	/// </summary>
	[JavaFlags(1056), JavaInterfaces("1;com/minonex/dim/factory/IDimXmlTextWriter;"), ComVisible(false)]
	public abstract class AbstractDimXmlTextWriter : com.minonex.dim.factory.IDimXmlTextWriter
	{
		/// <summary>
		/// Raw output hooks; the public methods call them only after their own filtering, so these
		/// receive no null attribute values.
		/// </summary>
		[JavaThrownExceptions("1;com/minonex/dim/factory/DimWriteException;")]
		public abstract void  writeStartElementInternal(string localName);
		[JavaThrownExceptions("1;com/minonex/dim/factory/DimWriteException;")]
		public abstract void  writeAttributeStringInternal(string prefix, string localName, string nameSpace, string value);
		[JavaThrownExceptions("1;com/minonex/dim/factory/DimWriteException;")]
		public abstract void  writeAttributeStringInternal(string localName, string nameSpace, string value);
		[JavaThrownExceptions("1;com/minonex/dim/factory/DimWriteException;")]
		public abstract void  writeAttributeStringInternal(string localName, string value);
		[JavaThrownExceptions("1;com/minonex/dim/factory/DimWriteException;")]
		public abstract void  writeStringInternal(string value);
		[JavaThrownExceptions("1;com/minonex/dim/factory/DimWriteException;")]
		public abstract void  writeEndElementInternal();
		
		[JavaThrownExceptions("1;com/minonex/dim/factory/DimWriteException;")]
		public virtual void  writeStartElement(string localName)
		{
			writeStartElementInternal(localName);
		}
		
		/// <summary>
		/// A required attribute must have a value: null raises DimWriteException naming localName,
		/// and passing a null default means the non-null value is always written.
		/// </summary>
		[JavaThrownExceptions("1;com/minonex/dim/factory/DimWriteException;")]
		public virtual void  writeRequiredAttributeString(string prefix, string localName, string nameSpace, string value)
		{
			if (value == null)
				throw new com.minonex.dim.factory.DimWriteException(com.minonex.dim.impl.LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "writeError.nullRequiredAttribute", new String[]{localName}));
			writeAttributeString(prefix, localName, nameSpace, value, null);
		}
		
		[JavaThrownExceptions("1;com/minonex/dim/factory/DimWriteException;")]
		public virtual void  writeRequiredAttributeString(string localName, string nameSpace, string value)
		{
			if (value == null)
				throw new com.minonex.dim.factory.DimWriteException(com.minonex.dim.impl.LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "writeError.nullRequiredAttribute", new String[]{localName}));
			writeAttributeString(localName, nameSpace, value, null);
		}
		
		[JavaThrownExceptions("1;com/minonex/dim/factory/DimWriteException;")]
		public virtual void  writeRequiredAttributeString(string localName, string value)
		{
			if (value == null)
				throw new com.minonex.dim.factory.DimWriteException(com.minonex.dim.impl.LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "writeError.nullRequiredAttribute", new String[]{localName}));
			writeAttributeString(localName, value, null);
		}
		
		/// <summary>
		/// Optional attribute: written only when shouldWriteAttribute allows, so a null value or
		/// one equal to defaultValue produces no output.
		/// </summary>
		[JavaThrownExceptions("1;com/minonex/dim/factory/DimWriteException;")]
		public virtual void  writeAttributeString(string prefix, string localName, string nameSpace, string value, string defaultValue)
		{
			if (shouldWriteAttribute(value, defaultValue))
				writeAttributeStringInternal(prefix, localName, nameSpace, value);
		}
		
		[JavaThrownExceptions("1;com/minonex/dim/factory/DimWriteException;")]
		public virtual void  writeAttributeString(string localName, string nameSpace, string value, string defaultValue)
		{
			if (shouldWriteAttribute(value, defaultValue))
				writeAttributeStringInternal(localName, nameSpace, value);
		}
		
		[JavaThrownExceptions("1;com/minonex/dim/factory/DimWriteException;")]
		public virtual void  writeAttributeString(string localName, string value, string defaultValue)
		{
			if (shouldWriteAttribute(value, defaultValue))
				writeAttributeStringInternal(localName, value);
		}
		
		/// <summary>
		/// Required boolean attributes pass a null default, so the converted string is written
		/// whenever the converter returns non-null.
		/// </summary>
		[JavaThrownExceptions("1;com/minonex/dim/factory/DimWriteException;")]
		public virtual void  writeRequiredAttributeBoolean(string prefix, string localName, string nameSpace, bool value)
		{
			writeAttributeString(prefix, localName, nameSpace, com.minonex.dim.impl.DimUtils.convertBooleanToString(value), null);
		}
		
		[JavaThrownExceptions("1;com/minonex/dim/factory/DimWriteException;")]
		public virtual void  writeRequiredAttributeBoolean(string localName, string nameSpace, bool value)
		{
			writeAttributeString(localName, nameSpace, com.minonex.dim.impl.DimUtils.convertBooleanToString(value), null);
		}
		
		[JavaThrownExceptions("1;com/minonex/dim/factory/DimWriteException;")]
		public virtual void  writeRequiredAttributeBoolean(string localName, bool value)
		{
			writeAttributeString(localName, com.minonex.dim.impl.DimUtils.convertBooleanToString(value), null);
		}
		
		/// <summary>
		/// Value and default go through the same converter, so equal booleans give equal strings
		/// and the attribute is omitted; for example value true with default true writes nothing,
		/// value false with default true writes the attribute.
		/// </summary>
		[JavaThrownExceptions("1;com/minonex/dim/factory/DimWriteException;")]
		public virtual void  writeAttributeBoolean(string prefix, string localName, string nameSpace, bool value, bool defaultValue)
		{
			writeAttributeString(prefix, localName, nameSpace, com.minonex.dim.impl.DimUtils.convertBooleanToString(value), com.minonex.dim.impl.DimUtils.convertBooleanToString(defaultValue));
		}
		
		[JavaThrownExceptions("1;com/minonex/dim/factory/DimWriteException;")]
		public virtual void  writeAttributeBoolean(string localName, string nameSpace, bool value, bool defaultValue)
		{
			writeAttributeString(localName, nameSpace, com.minonex.dim.impl.DimUtils.convertBooleanToString(value), com.minonex.dim.impl.DimUtils.convertBooleanToString(defaultValue));
		}
		
		[JavaThrownExceptions("1;com/minonex/dim/factory/DimWriteException;")]
		public virtual void  writeAttributeBoolean(string localName, bool value, bool defaultValue)
		{
			writeAttributeString(localName, com.minonex.dim.impl.DimUtils.convertBooleanToString(value), com.minonex.dim.impl.DimUtils.convertBooleanToString(defaultValue));
		}
		
		/// <summary>
		/// Required integers are converted to text and always written when the converter returns
		/// non-null.
		/// </summary>
		[JavaThrownExceptions("1;com/minonex/dim/factory/DimWriteException;")]
		public virtual void  writeRequiredAttributeInteger(string prefix, string localName, string nameSpace, int value)
		{
			writeAttributeString(prefix, localName, nameSpace, com.minonex.dim.impl.DimUtils.convertIntegerToString(value), null);
		}
		
		[JavaThrownExceptions("1;com/minonex/dim/factory/DimWriteException;")]
		public virtual void  writeRequiredAttributeInteger(string localName, string nameSpace, int value)
		{
			writeAttributeString(localName, nameSpace, com.minonex.dim.impl.DimUtils.convertIntegerToString(value), null);
		}
		
		[JavaThrownExceptions("1;com/minonex/dim/factory/DimWriteException;")]
		public virtual void  writeRequiredAttributeInteger(string localName, int value)
		{
			writeAttributeString(localName, com.minonex.dim.impl.DimUtils.convertIntegerToString(value), null);
		}
		
		/// <summary>
		/// Optional integers are compared as converted strings; value 0 with default 0 is omitted,
		/// value 5 with default 0 is written.
		/// </summary>
		[JavaThrownExceptions("1;com/minonex/dim/factory/DimWriteException;")]
		public virtual void  writeAttributeInteger(string prefix, string localName, string nameSpace, int value, int defaultValue)
		{
			writeAttributeString(prefix, localName, nameSpace, com.minonex.dim.impl.DimUtils.convertIntegerToString(value), com.minonex.dim.impl.DimUtils.convertIntegerToString(defaultValue));
		}
		
		[JavaThrownExceptions("1;com/minonex/dim/factory/DimWriteException;")]
		public virtual void  writeAttributeInteger(string localName, string nameSpace, int value, int defaultValue)
		{
			writeAttributeString(localName, nameSpace, com.minonex.dim.impl.DimUtils.convertIntegerToString(value), com.minonex.dim.impl.DimUtils.convertIntegerToString(defaultValue));
		}
		
		[JavaThrownExceptions("1;com/minonex/dim/factory/DimWriteException;")]
		public virtual void  writeAttributeInteger(string localName, int value, int defaultValue)
		{
			writeAttributeString(localName, com.minonex.dim.impl.DimUtils.convertIntegerToString(value), com.minonex.dim.impl.DimUtils.convertIntegerToString(defaultValue));
		}
		
		/// <summary>
		/// Decides attribute output: null value gives false, a non-null value with null default
		/// gives true, otherwise true only when the two strings differ by StringImpl.equals.
		/// </summary>
		private bool shouldWriteAttribute(string value, string defaultValue)
		{
			bool write = value != null;
			if (write && defaultValue != null)
				write = !StringImpl.equals(value, defaultValue);
			return write;
		}
		
		/// <summary>
		/// Text content is passed on unchanged, with no null or default filtering.
		/// </summary>
		[JavaThrownExceptions("1;com/minonex/dim/factory/DimWriteException;")]
		public virtual void  writeString(string value)
		{
			writeStringInternal(value);
		}
		
		[JavaThrownExceptions("1;com/minonex/dim/factory/DimWriteException;")]
		public virtual void  writeEndElement()
		{
			writeEndElementInternal();
		}
		
		[JavaFlags(0)]
		public AbstractDimXmlTextWriter()
		{
		}
		
		[JavaFlags(32772), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		
		[JavaFlags(32769)]
		public override System.String ToString()
		{
			return ObjectImpl.jloToString(this);
		}
	}
}
namespace com.minonex.dim.factory
{
	/// <summary>
	/// Exception for manifest read and validation-path failures; it is built either from a message
	/// or from a wrapped cause.
	/// </summary>
	[JavaInterfaces("1;com/minonex/dim/factory/IDimParseException;"), ComVisible(false)]
	public class DimParseException : com.minonex.dim.DimException, com.minonex.dim.factory.IDimParseException
	{
		public DimParseException(string msg):base(msg)
		{
		}
		public DimParseException(java.lang.Throwable err):base(err)
		{
		}
	}
}
namespace com.minonex.dim.factory
{
	/// <summary>
	/// Parse exception that also carries the individual validation messages; because it derives
	/// from DimParseException, code catching parse failures catches it too, which is why
	/// validateDim catches it first.
	/// </summary>
	[JavaInterfaces("1;com/minonex/dim/factory/IDimValidationException;"), ComVisible(false)]
	public class DimValidationException : com.minonex.dim.factory.DimParseException, com.minonex.dim.factory.IDimValidationException
	{
		/// <summary>
		/// May be null when the constructor gets null; both getters below treat that as no
		/// messages.
		/// </summary>
		private System.String[] validationMessages;
		
		public DimValidationException(string msg, System.String[] validationMessages):base(msg)
		{
			this.validationMessages = validationMessages;
		}
		
		public virtual System.String[] getValidationMessages()
		{
			// Null becomes a new empty array; otherwise the stored array itself is returned, not a
			// copy.
			return (validationMessages == null)?(new String[0]):validationMessages;
		}
		
		public virtual int getValidationMessageCount()
		{
			// Always agrees with the length getValidationMessages would return, 0 for null.
			return (validationMessages != null)?validationMessages.Length:0;
		}
	}
}
namespace com.minonex.dim.factory
{
	/// <summary>
	/// Outcome of validateDim: a validity flag and the messages, with no setters, built valid with
	/// an empty array or invalid with the exception's messages.
	/// </summary>
	[JavaFlags(32), JavaInterfaces("1;com/minonex/dim/factory/IDimValidationResult;"), ComVisible(false)]
	public class DimValidationResultImpl : com.minonex.dim.factory.IDimValidationResult
	{
		private bool valid;
		
		private System.String[] messages;
		
		[JavaFlags(4)]
		public DimValidationResultImpl(bool isValid, System.String[] messages)
		{
			this.valid = isValid;
			this.messages = messages;
		}
		
		public virtual bool isValid()
		{
			return this.valid;
		}
		
		public virtual System.String[] getValidationMessages()
		{
			// Same null handling as DimValidationException: a null array reads as empty, and a
			// non-null one is returned as stored.
			return (messages == null)?(new String[0]):messages;
		}
		
		public virtual int getValidationMessageCount()
		{
			// Count of messages, 0 when the array is null.
			return (messages != null)?messages.Length:0;
		}
		
		[JavaFlags(32772), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		
		[JavaFlags(32769)]
		public override System.String ToString()
		{
			return ObjectImpl.jloToString(this);
		}
	}
}
namespace com.minonex.dim.factory
{
	/// <summary>
	/// Exception for manifest write failures, including null required attributes raised by
	/// AbstractDimXmlTextWriter; built from a message or a wrapped cause.
	/// </summary>
	[JavaInterfaces("1;com/minonex/dim/factory/IDimWriteException;"), ComVisible(false)]
	public class DimWriteException : com.minonex.dim.DimException, com.minonex.dim.factory.IDimWriteException
	{
		public DimWriteException(string msg):base(msg)
		{
		}
		public DimWriteException(java.lang.Throwable err):base(err)
		{
		}
	}
}
namespace com.minonex.dim.i18n
{
	/// <summary>
	/// Public static string fields named after the localized message kinds; the code shown gives
	/// none of them a value.
	/// </summary>
	[ComVisible(false)]
	public class DimResourcesConst
	{
		[JavaFlags(25)]
		public static System.String NAME;
		
		[JavaFlags(25)]
		public static System.String INVALID_UUID_TYPE;
		
		[JavaFlags(25)]
		public static System.String INCOMPATIBLE_DIM_SCHEMA_VERSION;
		
		[JavaFlags(25)]
		public static System.String INVALID_ID_EXPRESSION;
		
		[JavaFlags(25)]
		public static System.String INVALID_INTEGER_STRING;
		
		[JavaFlags(25)]
		public static System.String INVALID_PARAMETER_EMPTY;
		
		[JavaFlags(25)]
		public static System.String INVALID_PARAMETER_EMPTY_STRING;
		
		[JavaFlags(25)]
		public static System.String INVALID_PARAMETER_NEGATIVE_VALUE;
		
		[JavaFlags(25)]
		public static System.String INVALID_PARAMETER_NULL;
		
		[JavaFlags(25)]
		public static System.String INVALID_PARAMETER_DUPLICATE_ID;
		
		[JavaFlags(25)]
		public static System.String UNKNOWN_ERROR_MESSAGE;
		
		[JavaFlags(25)]
		public static System.String UNDEFINED_BUILD_VARIABLE;
		
		[JavaFlags(25)]
		public static System.String UNEXPECTED_ERROR;
		
		[JavaFlags(25)]
		public static System.String PARSER_FACTORY_UNAVAILABLE;
		
		[JavaFlags(25)]
		public static System.String PARSE_ERROR_UNEXPECTED_XML_ROOT;
		
		[JavaFlags(25)]
		public static System.String PARSE_ERROR_UNEXPECTED_XML_ELEMENT;
		
		[JavaFlags(25)]
		public static System.String PARSE_ERROR_MISSING_ATTRIBUTE;
		
		[JavaFlags(25)]
		public static System.String PARSE_ERROR_EMPTY_ATTRIBUTE;
		
		[JavaFlags(25)]
		public static System.String PARSE_ERROR_MISSING_CHILD;
		
		[JavaFlags(25)]
		public static System.String PARSE_ERROR_EMPTY_ELEMENT;
		
		[JavaFlags(25)]
		public static System.String PARSE_ERROR_UNKNOWN_ELEMENT_NODE;
		
		[JavaFlags(25)]
		public static System.String PARSE_ERROR_UNKNOWN_CONFIGURABLE_ENTITY_NODE;
		
		[JavaFlags(25)]
		public static System.String PARSE_ERROR_UNKNOWN_CONFIGURATION_SET_NODE;
		
		[JavaFlags(25)]
		public static System.String PARSE_ERROR_UNKNOWN_CONDITION_NODE;
		
		[JavaFlags(25)]
		public static System.String PARSE_ERROR_UNKNOWN_DEPENDENCY_NODE;
		
		[JavaFlags(25)]
		public static System.String PARSE_ERROR_GENERAL_PARSE_FAILURE;
		
		[JavaFlags(25)]
		public static System.String PARSE_ERROR_VALIDATION_FAILURE;
		
		[JavaFlags(25)]
		public static System.String PARSE_ERROR_BROKEN_REFERENCE;
		
		[JavaFlags(25)]
		public static System.String PARSE_ERROR_INVALID_ENUMERATION_VALUE;
		
		[JavaFlags(25)]
		public static System.String PARSE_ERROR_INVALID_INTEGER_VALUE;
		
		[JavaFlags(25)]
		public static System.String WRITE_ERROR_NULL_REQUIRED_ATTRIBUTE;
		
		[JavaFlags(25)]
		public static System.String WRITE_ERROR_ELEMENT_APPEND_FAILURE;
		
		[JavaFlags(25)]
		public static System.String INVALID_FILE_NAME;
		
		[JavaFlags(25)]
		public static System.String STORE_ERROR_COULD_NOT_DELETE;
		
		[JavaFlags(25)]
		public static System.String STORE_ERROR_DIRECTORY_PATH;
		
		[JavaFlags(25)]
		public static System.String STORE_ERROR_COULD_NOT_DELETE_PARENT;
		
		[JavaFlags(25)]
		public static System.String VALIDATION_MESSAGE_ERROR;
		
		[JavaFlags(25)]
		public static System.String VALIDATION_MESSAGE_WARNING;
		
		[JavaFlags(25)]
		public static System.String CACHE_ERROR_IDENTIFIER_NOT_IN_CACHE;
		
		[JavaFlags(25)]
		public static System.String CACHE_ERROR_INCORRECT_IDENTIFIER;
		
		[JavaFlags(25)]
		public static System.String CACHE_ERROR_DELETE_ERROR_OPEN_REFS;
		
		[JavaFlags(25)]
		public static System.String CACHE_ERROR_DELETE_ERROR_NOT_OWNER;
		
		[JavaFlags(25)]
		public static System.String ASCII_ACTION_MOVE_FAILURE_ACTION_NOT_IN_LIST;
		
		[JavaFlags(25)]
		public static System.String ASCII_FILE_UPDATE_MULTIPLE_REFS;
		
		[JavaFlags(25)]
		public static System.String XML_FILE_UPDATE_MULTIPLE_REFS;
		
		[JavaFlags(25)]
		public static System.String DOT_NET_ASSEMBLY_DELETE_ERROR_ASSEMBLY_FILE;
		
		[JavaFlags(25)]
		public static System.String DEVICE_DRIVER_DELETE_ERROR_INF_FILE;
		
		[JavaFlags(25)]
		public static System.String WINDOWS_SERVICE_DELETE_ERROR_SERVICE_FILE;
		
		public DimResourcesConst()
		{
		}
		
		[JavaFlags(32772), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		
		[JavaFlags(32769)]
		public override System.String ToString()
		{
			return ObjectImpl.jloToString(this);
		}
	}
}
namespace com.minonex.dim.impl
{
	/// <summary>
	/// Base for ASCII file update actions that overrides every parse and write hook of
	/// AbstractExtensibleDimObject with an empty body, so by itself it reads no attributes or
	/// children, performs no parse checks and writes nothing.
	/// </summary>
	[JavaInterfaces("1;com/minonex/dim/IDimASCIIFileUpdateAction;"), ComVisible(false), JavaFlags(1056)]
	public abstract class AbstractDimASCIIFileUpdateAction : AbstractExtensibleDimObject, IDimASCIIFileUpdateAction
	{
		[JavaFlags(4)]
		public AbstractDimASCIIFileUpdateAction(DeveloperInstallationManifestImpl dim, AbstractDimObject parent):base(dim, parent)
		{
		}
		
		/// <summary>
		/// Any attribute is accepted and ignored without raising DimParseException.
		/// </summary>
		[JavaFlags(4), JavaThrownExceptions("1;com/minonex/dim/factory/DimParseException;")]
		public override void  parseAttribute(com.minonex.dim.factory.IDimXmlAttribute attrib)
		{
		}
		
		/// <summary>
		/// Child nodes are ignored, so nothing below this element is parsed at this level.
		/// </summary>
		[JavaFlags(4), JavaThrownExceptions("1;com/minonex/dim/factory/DimParseException;")]
		public override void  parseChildNode(com.minonex.dim.factory.IDimXmlNode node)
		{
		}
		
		/// <summary>
		/// No post-parse checks run, so a parsed action of this base type is never rejected here.
		/// </summary>
		[JavaFlags(4), JavaThrownExceptions("1;com/minonex/dim/factory/DimParseException;")]
		public override void  validateParse(com.minonex.dim.factory.IDimXmlNode baseNode)
		{
		}
		
		/// <summary>
		/// Writes no attributes; only what the caller or a subclass writes around it reaches the
		/// output.
		/// </summary>
		[JavaFlags(4), JavaThrownExceptions("1;com/minonex/dim/factory/DimWriteException;")]
		public override void  writeAttributes(com.minonex.dim.factory.IDimXmlTextWriter writer)
		{
		}
		
		/// <summary>
		/// Produces no element content of its own.
		/// </summary>
		[JavaFlags(4), JavaThrownExceptions("1;com/minonex/dim/factory/DimWriteException;")]
		public override void  writeInternal(com.minonex.dim.factory.IDimXmlTextWriter writer)
		{
		}
	}
}
