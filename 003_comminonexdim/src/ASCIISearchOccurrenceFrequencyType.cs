/*
 * Holds three occurrence-frequency values, first, last and every, each kept as one static instance
 * built at class initialization.
 */
using System;
using System.Runtime.InteropServices;

namespace com.minonex.dim
{
	[ClassInterface(ClassInterfaceType.AutoDispatch)]
	public class ASCIISearchOccurrenceFrequencyType : com.minonex.dim.util.XmlLinkedStringConstant
	{
		public static com.minonex.dim.ASCIISearchOccurrenceFrequencyType FIRST = new com.minonex.dim.ASCIISearchOccurrenceFrequencyType("first");

		public static com.minonex.dim.ASCIISearchOccurrenceFrequencyType LAST = new com.minonex.dim.ASCIISearchOccurrenceFrequencyType("last");

		public static com.minonex.dim.ASCIISearchOccurrenceFrequencyType EVERY = new com.minonex.dim.ASCIISearchOccurrenceFrequencyType("every");

		/// <summary>
		/// Private, so other code cannot create any value beyond these three fields.
		/// </summary>
		private ASCIISearchOccurrenceFrequencyType(System.String type) :
			base(type)
		{
		}
	}
}
