/*
 * A keyed group of conditions combined by one ConditionOperatorType, attached to configuration
 * sets through setConditionSet. It creates four condition kinds: target path exists, target
 * language, target platform comparison and string comparison. Each kind has one overload that
 * takes an explicit id and one that does not, and every create method declares
 * DuplicateKeyException. Created conditions are later reached as the base IDimCondition through
 * getCondition or getConditions.
 */
namespace com.minonex.dim
{
	using System.Runtime.InteropServices;

	[com.ms.vjsharp.cor.JavaInterfaces("1;com/minonex/dim/IDimObject;")]
	[com.ms.vjsharp.cor.JavaInterface]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IDimConditionSet : IDimObject
	{
		string getId();
		
		/// <summary>
		/// Declares the broader DimException, unlike IDimCondition.setId and IDimDependency.setId,
		/// which declare DuplicateKeyException.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DimException;")]
		void  setId(string id);
		
		ConditionOperatorType getConditionOperatorType();
		
		void  setConditionOperatorType(ConditionOperatorType type);
		
		string getComments();
		
		void  setComments(string comments);
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
		IDimTargetPathExistsCondition createTargetPathExistsCondition(string targetPath);
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
		IDimTargetPathExistsCondition createTargetPathExistsCondition(string id, string targetPath);
		
		/// <summary>
		/// Takes an IDimLanguage object, such as one returned by the manifest's createLanguage or
		/// getLanguage, rather than a language string.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
		IDimTargetLanguageCondition createTargetLanguageCondition(IDimLanguage language);
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
		IDimTargetLanguageCondition createTargetLanguageCondition(string id, IDimLanguage language);
		
		/// <summary>
		/// Takes an IDimPlatform object, such as one from the manifest's createPlatform or
		/// getPlatform.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
		IDimTargetPlatformComparisonCondition createTargetPlatformComparisonCondition(IDimPlatform platform);
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
		IDimTargetPlatformComparisonCondition createTargetPlatformComparisonCondition(string id, IDimPlatform platform);
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
		IDimStringComparisonCondition createStringComparisonCondition(string sourceText, string compareText);
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
		IDimStringComparisonCondition createStringComparisonCondition(string id, string sourceText, string compareText);
		
		IDimCondition getCondition(string id);
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DimException;")]
		void  deleteCondition(IDimCondition condition);
		
		/// <summary>
		/// Declares DimException, as deleteCondition does for a single condition.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DimException;")]
		void  deleteAllConditions();
		
		IDimCondition[] getConditions();
	}
}
