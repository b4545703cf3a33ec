/*
 * Wraps SHGetFileInfo from shell32 to fetch a path's small shell icon or its shell display name,
 * and frees the native icon handle with DestroyIcon once a managed copy exists.
 */
namespace MinoNex.UI.Controls
{
	using System;
	using System.Runtime.InteropServices;

	// see: http://pinvoke.net/default.aspx/shell32/SHGetFileInfo.html
	//
	// I need this to retrieve system icons
	internal static class Shell32
	{
		[DllImport("shell32.dll")]
		private extern static IntPtr SHGetFileInfo(string pszPath, uint dwFileAttributes, ref SHFILEINFO psfi, uint cbSizeFileInfo, uint uFlags);
		private const uint SHGFI_ICON = 0x000000100;     // get icon
		private const uint SHGFI_LARGEICON = 0x000000000;
		private const uint SHGFI_SMALLICON = 0x000000001;
		private const uint SHGFI_DISPLAYNAME = 0x000000200;
		[DllImport("User32.dll")]
		private extern static int DestroyIcon(IntPtr hIcon);


		internal static System.Drawing.Icon GetSmallIconFromPath(string pathname)
		{
			SHFILEINFO shInfo = new SHFILEINFO();
			SHGetFileInfo(pathname, 0, ref shInfo, (uint)Marshal.SizeOf(shInfo), SHGFI_ICON | SHGFI_SMALLICON);
			if (shInfo.hIcon == IntPtr.Zero)
				return (System.Drawing.Icon)System.Drawing.SystemIcons.Application.Clone();
			// Clone gives an Icon that does not depend on the native handle, so DestroyIcon can
			// free the handle the shell allocated without invalidating the returned icon.
			System.Drawing.Icon icon = (System.Drawing.Icon)System.Drawing.Icon.FromHandle(shInfo.hIcon).Clone();
			DestroyIcon(shInfo.hIcon);
			return icon;
		}

		internal static string GetDisplayName(string pathname)
		{
			SHFILEINFO shInfo = new SHFILEINFO();
			// Only SHGFI_DISPLAYNAME is requested, so no icon handle comes back and nothing needs
			// freeing.
			SHGetFileInfo(pathname, 0, ref shInfo, (uint)Marshal.SizeOf(shInfo), SHGFI_DISPLAYNAME);
			return shInfo.szDisplayName;
		}
	}
}
