/*
 * Models a runtime variable as a name, value and description triple whose storage, parsing and
 * writing belong to AbstractDimNameValuePair. The subclass supplies the XML element names and
 * forwards each getter and setter to the matching internal method in the base, passing that
 * element name as the key. Every instance is created with a null parent.
 */
using com.ms.vjsharp.cor;
using com.minonex.dim;
using com.minonex.dim.impl;

namespace com.minonex.dim.impl
{
	[System.Runtime.InteropServices.ComVisible(false)]
	[JavaFlags(32)]
	[JavaInterfaces("1;com/minonex/dim/IDimRuntimeVariable;")]
	public class DimRuntimeVariableImpl : AbstractDimNameValuePair, IDimRuntimeVariable
	{
		[JavaFlags(4)]
		public DimRuntimeVariableImpl(DeveloperInstallationManifestImpl dim)
			: base(dim, null)
		{
		}

		[JavaFlags(4)]
		public DimRuntimeVariableImpl(string name, DeveloperInstallationManifestImpl dim)
			: base(name, dim, null)
		{
		}

		/// <summary>
		/// The base uses these four names for the outer element and for the name, value and
		/// description children.
		/// </summary>
		[JavaFlags(4)]
		public override string getElementName()
		{
			return "runtimeVariable";
		}

		[JavaFlags(4)]
		public override string getNameElementName()
		{
			return "name";
		}

		[JavaFlags(4)]
		public override string getValueElementName()
		{
			return "value";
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

		[JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
		public virtual void setName(string name)
		{
			// setNameInternal may throw DuplicateKeyException, which this method declares.
			this.setNameInternal(name, "name");
		}

		public virtual string getValue()
		{
			return this.getValueInternal("value");
		}

		public virtual void setValue(string value)
		{
			this.setValueInternal(value, "value");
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
