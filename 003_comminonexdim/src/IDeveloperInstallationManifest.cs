/*
 * Defines the root contract of an installation manifest. It is one object that owns keyed
 * collections of condition sets, dependencies, languages, platforms, build variables and runtime
 * variables, and it hands out the sub-objects for the file system, registry, environment,
 * security, database servers and web servers. Each collection has the same create/get/delete/list
 * shape: create methods declare DuplicateKeyException for a clashing key, and delete methods
 * declare DimException. Path helpers turn a path into a relative form and resolve such forms back.
 * getLastError exposes an error object apart from thrown exceptions.
 */
namespace com.minonex.dim
{
	using System.Runtime.InteropServices;

	/// <summary>
	/// InterfaceIsIUnknown exposes this to COM as an IUnknown-derived vtable interface with no
	/// IDispatch, so member order here is slot order. Reordering or inserting members breaks COM
	/// callers that were compiled against the current layout.
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterface]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IDeveloperInstallationManifest
	{
		string getFileName();
		
		/// <summary>
		/// Declares DuplicateKeyException, so callers must handle a uuid that clashes with an
		/// existing one.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
		void  setUuid(string uuid);
		
		string getUuid();
		
		IDimInfo getInfo();
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
		IDimConditionSet createConditionSet(string id, ConditionOperatorType operatorType);
		
		/// <summary>
		/// Same as the two-argument overload, plus free-text comments stored with the set.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
		IDimConditionSet createConditionSet(string id, ConditionOperatorType operatorType, string comments);
		
		IDimConditionSet getConditionSet(string id);
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DimException;")]
		void  deleteConditionSet(IDimConditionSet conditionSet);
		
		IDimConditionSet[] getConditionSets();
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
		IDimDimDependency createDimDependency(string dimUuid);
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
		IDimDimDependency createDimDependency(string id, string dimUuid);
		
		IDimDependency getDependency(string id);
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DimException;")]
		void  deleteDependency(IDimDependency dependency);
		
		IDimDependency[] getDependencies();
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
		IDimLanguage createLanguage(string id, string name, string country, string variant);
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
		IDimLanguage createLanguage(string id, string name, string country, string variant, string comments);
		
		IDimLanguage getLanguage(string id);
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DimException;")]
		void  deleteLanguage(IDimLanguage language);
		
		IDimLanguage[] getLanguages();
		
		/// <summary>
		/// First of five createPlatform overloads, ordered by how many platform details they
		/// accept. Only the operating system type is required here.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
		IDimPlatform createPlatform(string id, PlatformOSType osType);
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
		IDimPlatform createPlatform(string id, PlatformOSType osType, string osMajorVersion, string osMinorVersion);
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
		IDimPlatform createPlatform(string id, PlatformOSType osType, string osMajorVersion, string osMinorVersion, string osBuildNumber, string osServicePack, PlatformArchitectureType architectureType);
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
		IDimPlatform createPlatform(string id, PlatformOSType osType, string osMajorVersion, string osMinorVersion, string osBuildNumber, string osServicePack, PlatformArchitectureType architectureType, string comments);
		
		/// <summary>
		/// The most detailed overload, which adds a display name before the comments.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
		IDimPlatform createPlatform(string id, PlatformOSType osType, string osMajorVersion, string osMinorVersion, string osBuildNumber, string osServicePack, PlatformArchitectureType architectureType, string displayName, string comments);
		
		IDimPlatform getPlatform(string id);
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DimException;")]
		void  deletePlatform(IDimPlatform platform);
		
		IDimPlatform[] getPlatforms();
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
		IDimBuildVariable createBuildVariable(string name, string testValue);
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
		IDimBuildVariable createBuildVariable(string name, string testValue, string description);
		
		IDimBuildVariable getBuildVariable(string name);
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DimException;")]
		void  deleteBuildVariable(IDimBuildVariable buildVariable);
		
		IDimBuildVariable[] getBuildVariables();
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
		IDimRuntimeVariable createRuntimeVariable(string name, string value);
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
		IDimRuntimeVariable createRuntimeVariable(string name, string value, string description);
		
		IDimRuntimeVariable getRuntimeVariable(string name);
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DimException;")]
		void  deleteRuntimeVariable(IDimRuntimeVariable runtimeVariable);
		
		IDimRuntimeVariable[] getRuntimeVariables();
		
		IDimFileSystem getFileSystem();
		
		IDimWindowsRegistry getWindowsRegistry();
		
		IDimEnvironment getEnvironment();
		
		IDimSecurity getSecurity();
		
		IDimDatabaseServers getDatabaseServers();
		
		IDimWebServers getWebServers();
		
		/// <summary>
		/// allowVariableCreation and suggestedBaseName control whether the manifest may define a
		/// new variable to express the path, and what that variable should be called.
		/// </summary>
		string generateRelativePath(string path, bool allowVariableCreation, string suggestedBaseName);
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DimException;")]
		string resolveRelativePath(string relativePath);
		
		/// <summary>
		/// Supplies variable names and values as two separate string arrays alongside the relative
		/// path. Like the single-argument overload, it declares DimException.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DimException;")]
		string resolveRelativePath(string relativePath, string[] variableNames, string[] variableValues);
		
		/// <summary>
		/// Returns an IDimException, an interface with only message and stack-trace methods,
		/// instead of throwing it.
		/// </summary>
		IDimException getLastError();
		
		/// <summary>
		/// This overload adds enforceCaseSensitivity and sits at the end of the interface, not
		/// beside its sibling. Keep it last, because moving it shifts the COM slot order.
		/// </summary>
		string generateRelativePath(string path, bool allowVariableCreation, string suggestedBaseName, bool enforceCaseSensitivity);
	}
}
