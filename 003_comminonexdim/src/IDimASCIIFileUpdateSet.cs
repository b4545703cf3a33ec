/*
 * A configuration set that targets one text file, given either as an associated IDimFile or as a
 * file path. It carries settings for the comment marker, backup, encoding, reinstall and uninstall
 * behaviour. It owns two separate action sequences, one for install and one for uninstall, both
 * read through getters rather than created.
 */
namespace com.minonex.dim
{
	using System.Runtime.InteropServices;

	[com.ms.vjsharp.cor.JavaInterfaces("1;com/minonex/dim/IDimConfigurationSet;")]
	[com.ms.vjsharp.cor.JavaInterface]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IDimASCIIFileUpdateSet : IDimConfigurationSet
	{
		void  setAssociatedFile(IDimFile file);
		
		IDimFile getAssociatedFile();
		
		void  removeAssociatedFile();

		string getFilePath();

		void  setFilePath(string filePath);

		/// <summary>
		/// The comment marker is a string, not a char, so it can hold more than one character.
		/// </summary>
		string getCommentChar();

		void  setCommentChar(string commentChar);

		bool isBackupFile();

		void  setBackupFile(bool backupFile);

		ASCIIFileEncodingType getFileEncoding();

		void  setFileEncoding(ASCIIFileEncodingType fileEncoding);

		bool isPerformOnReinstall();

		void  setPerformOnReinstall(bool performOnReinstall);

		bool isRemoveFileOnUninstall();

		void  setRemoveFileOnUninstall(bool removeFileOnUninstall);

		IDimASCIIFileUpdateSequence getInstallSequence();

		IDimASCIIFileUpdateSequence getUninstallSequence();
	}
}
