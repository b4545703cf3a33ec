namespace MinoNex.UI.Controls
{
	using System;
	using System.Runtime.InteropServices;

	// What SHGetFileInfo fills in; ANSI, like the Shell32 import that uses it.
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
	internal struct SHFILEINFO
	{
		public IntPtr hIcon;
		public int iIcon;
		public uint dwAttributes;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
		public string szDisplayName;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
		public string szTypeName;
	}
}
