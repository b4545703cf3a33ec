namespace com.minonex.dim
{
	using System.Runtime.InteropServices;

	/// <summary>
	/// Marks a configurable entity of a DIM (file system, registry, environment, security, database servers, web servers).
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterface]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IDimConfigurableEntity : IDimObject
	{
	}
}
