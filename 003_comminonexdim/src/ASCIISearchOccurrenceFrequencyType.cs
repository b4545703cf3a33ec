using System;
using System.Runtime.InteropServices;

namespace com.minonex.dim
{
	[ClassInterface(ClassInterfaceType.AutoDispatch)]
	public class ASCIISearchOccurrenceFrequencyType : com.minonex.dim.util.XmlLinkedStringConstant
	{
		public static com.minonex.dim.ASCIISearchOccurrenceFrequencyType FIRST;

		public static com.minonex.dim.ASCIISearchOccurrenceFrequencyType LAST;

		public static com.minonex.dim.ASCIISearchOccurrenceFrequencyType EVERY;

		private ASCIISearchOccurrenceFrequencyType(System.String type) :
			base(((System.String) type))
		{
		}
	}
}
