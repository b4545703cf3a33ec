/*
 * Describes a build variable as a name, a test value and a description, with storage handled by
 * the AbstractDimNameValuePair base class. Each accessor passes its XML element name to a base
 * helper. The element-name methods return those same names, so reading and writing use matching
 * names.
 */
using System.Runtime.InteropServices;
using com.ms.vjsharp.cor;

namespace com.minonex.dim.impl
{
	[ComVisible(false)]
	[JavaInterfaces("1;com/minonex/dim/IDimBuildVariable;"), JavaFlags(32)]
	public class DimBuildVariableImpl : AbstractDimNameValuePair, com.minonex.dim.IDimBuildVariable
	{
		/// <summary>
		/// Both constructors pass null as the parent to the base class.
		/// </summary>
		[JavaFlags(4)]
		public DimBuildVariableImpl(DeveloperInstallationManifestImpl dim)
			: base(dim, null)
		{
		}

		[JavaFlags(4)]
		public DimBuildVariableImpl(string name, DeveloperInstallationManifestImpl dim)
			: base(name, dim, null)
		{
		}

		[JavaFlags(4)]
		public override string getElementName()
		{
			return "buildVariable";
		}

		[JavaFlags(4)]
		public override string getNameElementName()
		{
			return "name";
		}

		/// <summary>
		/// The value is kept under "testValue", the same name getTestValue and setTestValue pass to
		/// the base helpers.
		/// </summary>
		[JavaFlags(4)]
		public override string getValueElementName()
		{
			return "testValue";
		}

		[JavaFlags(4)]
		public override string getDescriptionElementName()
		{
			return "description";
		}

		public virtual string getName()
		{
			return this.getNameInternal("name");
		}

		/// <summary>
		/// Any DuplicateKeyException raised by setNameInternal passes through to the caller.
		/// </summary>
		[JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
		public virtual void setName(string name)
		{
			this.setNameInternal(name, "name");
		}

		public virtual string getTestValue()
		{
			return this.getValueInternal("testValue");
		}

		public virtual void setTestValue(string testValue)
		{
			this.setValueInternal(testValue, "testValue");
		}

		public virtual string getDescription()
		{
			return this.getDescriptionInternal("description");
		}

		public virtual void setDescription(string description)
		{
			this.setDescriptionInternal(description, "description");
		}
	}
}
