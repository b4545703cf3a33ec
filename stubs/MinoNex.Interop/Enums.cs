// Stand-in for the maker's managed wrapper over Windows Installer: the enums its callers use,
// with Windows Installer's own numbers.
using System;

namespace MinoNex.Interop.Msi
{
	public enum PersistMode
	{
		ReadOnly = 0,
		Transact = 1,
		PatchFile = 16
	}

	// Win32 error numbers that the installer reports.
	public enum Error
	{
		Success = 0,
		AccessDenied = 5,
		InvalidHandle = 6,
		NotEnoughMemory = 8,
		InvalidData = 13,
		OutOfMemory = 14,
		InvalidParameter = 87,
		OpenFailed = 110,
		CallNotImplemented = 120,
		NoDataChange = 232,
		MoreData = 234,
		NoMoreItems = 259,
		NotFound = 1168,
		UnknownProduct = 1605,
		UnknownComponent = 1607,
		UnknownProperty = 1608,
		BadQuerySyntax = 1615,
		InvalidField = 1616,
		TransformFailed = 1624,
		FunctionFailed = 1627,
		InvalidTable = 1628,
		DatatypeMismatch = 1629,
		InvalidDatatype = 1804
	}

	public static class MsiImportError
	{
		public const Error TableUnknownTable = Error.BadQuerySyntax;
	}

	public enum MsiError
	{
		ERROR_BAD_QUERY_SYNTAX = 1615,
		ERROR_INVALID_DATATYPE = 1804
	}

	[Flags]
	public enum TransformError
	{
		AddExistingRow = 0x1,
		DeleteMissingRow = 0x2,
		AddExistingTable = 0x4,
		DeleteMissingTable = 0x8,
		UpdateMissingRow = 0x10,
		ChangeCodePage = 0x20,
		ViewTransform = 0x100
	}

	// The Data bits of a _TransformView column definition row.
	[Flags]
	public enum TransformViewDataType
	{
		PrimaryKey = 0x2000
	}

	/// <summary>
	/// This enum is empty here, unlike Windows Installer's MSIMODIFY modes, which run from -1
	/// (seek) to 11 (validate delete), so no modify mode can be named through it.
	/// </summary>
	public enum ModifyMode
	{
	}

	public enum InstallState
	{
		Unknown = -1,
		Default = 5
	}

	[Flags]
	public enum InstallUiLevel
	{
		None = 2,
		Basic = 3,
		SourceResOnly = 0x100
	}

	public enum InstallContext
	{
		MACHINE = 4
	}

	[Flags]
	public enum SourceListOption
	{
		PRODUCT = 0,
		NETWORK = 1
	}

	public enum SignatureOption
	{
		MSI_UNTRUSTED_CERTIFICATES = 0,
		MSI_INVALID_HASH_IS_FATAL = 1
	}

	public enum SummaryInfoProperty
	{
		PID_CODEPAGE = 1,
		PID_TITLE = 2,
		PID_SUBJECT = 3,
		PID_AUTHOR = 4,
		PID_KEYWORDS = 5,
		PID_COMMENTS = 6,
		PID_TEMPLATE = 7,
		PID_LASTAUTHOR = 8,
		PID_REVNUMBER = 9,
		PID_LASTPRINTED = 11,
		PID_CREATE_DTM = 12,
		PID_LASTSAVE_DTM = 13,
		PID_PAGECOUNT = 14,
		PID_WORDCOUNT = 15,
		PID_CHARCOUNT = 16,
		PID_APPNAME = 18,
		PID_SECURITY = 19
	}
}
