/*
 * Configures a search step: case sensitivity, occurrence frequency, which position is returned,
 * what happens when nothing is found, and whether comment lines are skipped. Unlike the text lists
 * of the add and replace actions, its token list is edited by value only, with no indexed insert.
 */
namespace com.minonex.dim
{
	using System.Runtime.InteropServices;

	[com.ms.vjsharp.cor.JavaInterfaces("1;com/minonex/dim/IDimASCIIFileUpdateAction;")]
	[com.ms.vjsharp.cor.JavaInterface]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IDimASCIISearchTextAction : IDimASCIIFileUpdateAction
	{
		bool isCaseSensitive();
		
		void  setCaseSensitive(bool isCaseSensitive);
		
		ASCIISearchOccurrenceFrequencyType getOccurrenceFrequencyType();
		
		void  setOccurrenceFrequencyType(ASCIISearchOccurrenceFrequencyType type);
		
		ASCIISearchReturnPositionType getReturnPositionType();
		
		void  setReturnPositionType(ASCIISearchReturnPositionType type);
		
		ASCIISearchFailureReturnType getFailureReturnType();
		
		void  setFailureReturnType(ASCIISearchFailureReturnType type);
		
		bool isIgnoreCommentLines();
		
		void  setIgnoreCommentLines(bool ignoreCommentLines);
		
		void  addToken(string token);
		
		void  removeToken(string token);
		
		string[] getTokens();
	}
}
