/*
 * Describes a file source by a source path, whether subdirectories are included, and a flag to
 * self-register all files. It keeps two independent lists of inclusion and exclusion filter
 * expressions, edited by value. File attributes are exposed through a separate IDimFileAttributes
 * object.
 */
namespace com.minonex.dim
{
	using System.Runtime.InteropServices;

	[com.ms.vjsharp.cor.JavaInterfaces("1;com/minonex/dim/IDimObject;")]
	[com.ms.vjsharp.cor.JavaInterface]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IDimDynamicFileSource : IDimObject
	{
		string getUuid();
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
		void  setUuid(string uuid);
		
		string getSourcePath();
		
		void  setSourcePath(string sourcePath);
		
		bool isIncludeSubDirs();
		
		void  setIncludeSubDirs(bool includeSubDirs);
		
		bool isSelfRegisterAllFiles();
		
		void  setSelfRegisterAllFiles(bool selfRegisterAllFiles);
		
		void  addInclusionFilterExpression(string expression);
		
		void  removeInclusionFilterExpression(string expression);
		
		string[] getInclusionFilterExpressions();
		
		void  addExclusionFilterExpression(string expression);
		
		void  removeExclusionFilterExpression(string expression);
		
		string[] getExclusionFilterExpressions();
		
		IDimFileAttributes getFileAttributes();
	}
}
