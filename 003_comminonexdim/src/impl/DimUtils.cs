using System;
using com.ms.vjsharp.cor;
namespace com.minonex.dim.impl
{
	
	using Integer = java.lang.Integer;
	using StringBuffer = java.lang.StringBuffer;

	
	/// <summary> Provides utility methods for the other classes in this package.</summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public class DimUtils
	{
		/// <summary>Normalized path char.</summary>
		public const char PATH_NORMALIZATION_CHAR = '/';
		
		private const int UUID_LENGTH = 32;
        [JavaFlags(26)]
		private static System.String TRUE_STRING;
        [JavaFlags(26)]
		private static System.String FALSE_STRING;
		
		public static System.String formatPropertyString(System.String value)
		{
			return(value == null) ? "" : value;
		}

        public static bool isValidUuid(System.String uuid)
        {
			return !(uuid.Length != UUID_LENGTH || containsInvalidChars(uuid));
        }
		
		private static bool containsInvalidChars(System.String uuid)
		{
			System.String validChars = "abcdefABCDEF0123456789";
			for (int i = 0; i < uuid.Length; ++i)
				if (validChars.IndexOf(uuid[i]) == -1)
					return true;
			return false;
		}
		
		/// <summary>A new uuid: 32 hex digits, as <code>isValidUuid</code> accepts.</summary>
		public static System.String createUuid()
		{
			return System.Guid.NewGuid().ToString("N").ToUpper();
		}
		
		/// <summary>A new unique id, for objects created without one.</summary>
		public static System.String createId()
		{
			return "_" + createUuid();
		}
		
		public static bool isValidIdExpression(System.String refId)
		{
			if (refId == null || refId.Length <= 0)
				return false;
			
			char c = refId[0];
			// return if we don't have a valid starting char
			if (!(c == '_' || System.Char.IsLetter(c)))
				return false;
			
			// check the rest of the id
			int i = 1;
			int maxLength = refId.Length;
			while (i < maxLength)
			{
				c = refId[i];
				
				// return if we find an invalid char
				if (!(c == '.' || c == '_' || System.Char.IsLetterOrDigit(c)))
					return false;
				i++;
			}
			return true;
		}
		
		/// <summary>The constant whose XML string is <code>value</code>; a parse error names the attribute.</summary>
		[JavaThrownExceptions("1;com/minonex/dim/factory/DimParseException;")]
		public static com.minonex.dim.util.XmlLinkedStringConstant parseConstant(com.minonex.dim.util.XmlLinkedStringConstant[] constants, System.String attributeName, System.String value)
		{
			for (int i = 0; i < constants.Length; i++)
				if (constants[i].getXmlString().Equals(value))
					return constants[i];
			throw new com.minonex.dim.factory.DimParseException(LocalizedStringResolver.resolve("com.minonex.dim.i18n.DimResources", "parseError.invalidEnumerationValue", new System.String[]{attributeName, value}));
		}
		
		public static bool convertStringToBoolean(System.String text)
		{
			bool value = false;
			if (text != null)
                value = text.Equals("true");
			return value;
		}
		
		public static System.String convertBooleanToString(bool value)
		{
			return (value) ? "true" : "false";
		}
		
		/// <throws>  NumberFormatException </throws>
        [JavaThrownExceptions("1;java/lang/NumberFormatException;")]
		public static int convertStringToInteger(System.String value)
		{
			return Integer.parseInt(value);
		}
		
		public static System.String convertIntegerToString(int value)
		{
			return "" + value;
		}
	}
}
