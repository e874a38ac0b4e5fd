/*
 * Declares shell32's SHGetFileInfo and the struct it fills; a caller passes a Shfileinfo by ref
 * together with its marshaled size, and the function writes the icon and name fields into it.
 */
using System;
using System.Runtime.InteropServices;

namespace elneRa
{
    /// <summary>
    /// File information that shell32's SHGetFileInfo fills in.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
    public struct Shfileinfo
    {
        public IntPtr hIcon;
        public int iIcon;
        public uint dwAttributes;
        /// <summary>
        /// Strings are inlined as fixed-length character buffers, so the struct has a constant
        /// marshaled size to pass as cbSizeFileInfo.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
        public string szDisplayName;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
        public string szTypeName;
    }

    /// <summary>
    /// Windows API declarations.
    /// </summary>
    internal static class Win32
    {
        /// <summary>
        /// CharSet.Auto matches the struct's CharSet, so both use the same character width for the
        /// inline string buffers.
        /// </summary>
        [DllImport("shell32.dll", CharSet = CharSet.Auto)]
        public static extern IntPtr SHGetFileInfo(string pszPath, uint dwFileAttributes, ref Shfileinfo psfi, uint cbSizeFileInfo, uint uFlags);
    }
}
