/*
 * A configuration set of environment variables keyed by name. It has a permanence flag and an
 * optional associated IDimFile. Variables are created, fetched by name, deleted and listed here.
 */
namespace com.minonex.dim
{
	using System.Runtime.InteropServices;

	[com.ms.vjsharp.cor.JavaInterfaces("1;com/minonex/dim/IDimConfigurationSet;")]
	[com.ms.vjsharp.cor.JavaInterface]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IDimEnvironmentVariableSet : IDimConfigurationSet
	{
		bool isPermanent();
		
		void  setPermanent(bool isPermanent);
		
		void  setAssociatedFile(IDimFile file);
		
		IDimFile getAssociatedFile();
		
		void  removeAssociatedFile();
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
		IDimEnvironmentVariable createEnvironmentVariable(string name, string value);
		
		/// <summary>
		/// The full overload that fixes type and operation at creation; the two-argument overload
		/// leaves them to the implementation's defaults.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
		IDimEnvironmentVariable createEnvironmentVariable(string name, string value, EnvironmentVariableType type, EnvironmentVariableOperationType operation);
		
		IDimEnvironmentVariable getEnvironmentVariable(string name);
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DimException;")]
		void  deleteEnvironmentVariable(IDimEnvironmentVariable variable);
		
		IDimEnvironmentVariable[] getEnvironmentVariables();
	}
}
