/*
 * Holds a single dependency relationship value, REQUIRES, which is the only instance the private
 * constructor allows.
 */
using System;
using System.Runtime.InteropServices;

namespace com.minonex.dim
{
	[ClassInterface(ClassInterfaceType.AutoDispatch)]
	public class DependencyRelationshipType : com.minonex.dim.util.XmlLinkedStringConstant
	{
		public static com.minonex.dim.DependencyRelationshipType REQUIRES = new com.minonex.dim.DependencyRelationshipType("requires");

		private DependencyRelationshipType(System.String type) :
			base(type)
		{
		}
	}
}
