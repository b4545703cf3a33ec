/*
 * Holds a file's type, plus optional Unix and Windows permission settings that can each be set or
 * removed independently. A flag chooses whether to use existing file attributes.
 */
namespace com.minonex.dim
{
	using System.Runtime.InteropServices;
	
	[com.ms.vjsharp.cor.JavaInterfaces("1;com/minonex/dim/IDimObject;")]
	[com.ms.vjsharp.cor.JavaInterface]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IDimFileAttributes : IDimObject
	{
		FileType getFileType();
		
		void  setFileType(FileType fileType);
		
		IDimUnixPermissions getUnixPermissions();
		
		/// <summary>
		/// Unix permissions are set from a single int mode but read back as an IDimUnixPermissions
		/// object.
		/// </summary>
		void  setUnixPermissions(int mode);
		
		void  removeUnixPermissions();
		
		IDimWindowsPermissions getWindowsPermissions();
		/// <summary>
		/// Windows permissions are set as five booleans in a fixed order: read-only, hidden,
		/// system, vital, archive.
		/// </summary>
		void  setWindowsPermissions(bool isReadOnly, bool isHidden, bool isSystem, bool isVital, bool isArchive);
		
		void  removeWindowsPermissions();
		
		bool useExistingFileAttributes();

		void  setUseExistingFileAttributes(bool useExistingFileAttributes);
	}
}
