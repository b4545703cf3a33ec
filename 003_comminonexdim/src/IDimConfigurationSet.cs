/*
 * Common base of configuration sets, extended by IDimASCIIFileUpdateSet and
 * IDimEnvironmentVariableSet. A set is keyed by uuid, can hold one condition set attached or
 * detached through setConditionSet and removeConditionSet, and keeps lists of supported languages
 * and platforms. Those lists hold language and platform objects rather than ids.
 */
namespace com.minonex.dim
{
	using System.Runtime.InteropServices;

	[com.ms.vjsharp.cor.JavaInterfaces("1;com/minonex/dim/IDimObject;")]
	[com.ms.vjsharp.cor.JavaInterface]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IDimConfigurationSet : IDimObject
	{
		string getUuid();
		
		/// <summary>
		/// Declares DuplicateKeyException, so the uuid must not clash with another set's.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
		void  setUuid(string uuid);
		
		string getConfigurationSetName();
		
		void  setConfigurationSetName(string configSetName);
		
		void  setConditionSet(IDimConditionSet conditionSet);
		
		IDimConditionSet getConditionSet();
		
		void  removeConditionSet();
		
		void  addSupportedLanguage(IDimLanguage language);
		
		IDimLanguage[] getSupportedLanguages();
		
		void  removeSupportedLanguage(IDimLanguage language);
		
		void  removeAllSupportedLanguages();
		
		void  addSupportedPlatform(IDimPlatform platform);
		
		IDimPlatform[] getSupportedPlatforms();
		
		void  removeSupportedPlatform(IDimPlatform platform);
		
		void  removeAllSupportedPlatforms();
	}
}
