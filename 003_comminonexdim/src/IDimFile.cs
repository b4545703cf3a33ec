/*
 * A file entry keyed by uuid, with a separate reference id whose setter declares DimException. It
 * holds a source path, an optional version set from string parts, optional registry-free COM info,
 * comments, a COM registration type and an attributes object. Registry-free COM info is created by
 * addRegistryFreeCOMInfo, which takes no arguments and returns nothing, then fetched with
 * getRegistryFreeCOMInfo.
 */
namespace com.minonex.dim
{
	using System.Runtime.InteropServices;
	
	
	[com.ms.vjsharp.cor.JavaInterfaces("1;com/minonex/dim/IDimObject;")]
	[com.ms.vjsharp.cor.JavaInterface]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IDimFile : IDimObject
	{
		string getUuid();
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DuplicateKeyException;")]
		void  setUuid(string uuid);

		string getRefId();

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DimException;")]
		void  setRefId(string refId);

		string getSourcePath();

		void  setSourcePath(string sourcePath);

		void  setVersion(string major, string minor);

		void  setVersion(string major, string minor, string build);

		void  setVersion(string major, string minor, string build, string revision);

		IDimVersion getVersion();

		void  removeVersion();

		void  addRegistryFreeCOMInfo();

		IDimRegistryFreeCOMInfo getRegistryFreeCOMInfo();

		/// <summary>
		/// Removal declares DimException, while adding declares no exception.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;com/minonex/dim/DimException;")]
		void  removeRegistryFreeCOMInfo();

		string getComments();

		void  setComments(string comments);

		COMRegistrationType getCOMRegistrationType();

		void  setCOMRegistrationType(COMRegistrationType type);

		IDimFileAttributes getFileAttributes();
	}
}
