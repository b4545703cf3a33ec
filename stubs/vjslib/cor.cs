// Stand-in for the J# runtime (vjslib): the metadata attributes of com.ms.vjsharp.cor that the
// J# code carries. Nothing reflects on them; they only have to accept the arguments written.
using System;

namespace com.ms.vjsharp.cor
{
	[AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
	public sealed class JavaFlagsAttribute : Attribute
	{
		public readonly int flags;

		public JavaFlagsAttribute(int flags)
		{
			this.flags = flags;
		}
	}

	[AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
	public sealed class JavaThrownExceptionsAttribute : Attribute
	{
		public readonly string[] exceptions;

		public JavaThrownExceptionsAttribute(params string[] exceptions)
		{
			this.exceptions = exceptions;
		}
	}

	[AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
	public sealed class JavaInterfacesAttribute : Attribute
	{
		public readonly string[] interfaces;

		public JavaInterfacesAttribute(params string[] interfaces)
		{
			this.interfaces = interfaces;
		}
	}

	[AttributeUsage(AttributeTargets.All)]
	public sealed class JavaInterfaceAttribute : Attribute
	{
	}

	[AttributeUsage(AttributeTargets.All)]
	public sealed class InnerAttribute : Attribute
	{
	}
}

namespace com.ms.vjsharp
{
	// the namespace is imported by the J# code; nothing in it is used
	internal static class VjsharpNamespace
	{
	}
}
