/*
 * A configurable entity that owns environment variable sets keyed by uuid, reached through the
 * manifest's getEnvironment. Both create overloads declare DuplicateKeyException, including the
 * one with no uuid. Deletion declares DimException.
 */
namespace com.minonex.dim
{
	using System.Runtime.InteropServices;

	[com.ms.vjsharp.cor.JavaInterfaces("1;com/minonex/dim/IDimConfigurableEntity;")]
	[com.ms.vjsharp.cor.JavaInterface]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IDimEnvironment : IDimConfigurableEntity
	{
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
		IDimEnvironmentVariableSet createEnvironmentVariableSet();
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
		IDimEnvironmentVariableSet createEnvironmentVariableSet(string uuid);
		
		IDimEnvironmentVariableSet getEnvironmentVariableSet(string uuid);
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DimException;")]
		void  deleteEnvironmentVariableSet(IDimEnvironmentVariableSet envVarSet);
		
		IDimEnvironmentVariableSet[] getEnvironmentVariableSets();
	}
}
