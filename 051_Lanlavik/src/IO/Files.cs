/*
 * Drive mapping results, content-type flags, and a shell file information struct laid out for
 * interop.
 */
using System;
using System.Runtime.InteropServices;

namespace Lanlavik.IO
{
    public enum DriveMappingResult
    {
        Ok = 0,
        DriveAlreadyExists = 1,
        NotMapDrive = 2,
        DriveNotFound = 3,
        DriveUnvalide = 4,
        Error = 5
    }

    /// <summary>
    /// Flag values are listed out of numeric order; Unknow is 0, the empty set.
    /// </summary>
    [Flags()]
    public enum FileContentTypes
    {
        Unknow = 0,
        Pdf = 1,
        Word = 2048,
        Excel = 4096,
        PowerPoint = 8192,
        Xps = 1024,
        ZipOpc = 512,
        Zip = 2,
        Xml = 4,
        Exe = 8,
        Jpeg = 16,
        Png = 32,
        Bmp = 64
    }

    public struct ShFileInfo
    {
        public IntPtr hIcon;
        public int iIcon;
        public uint dwAttributes;
        /// <summary>
        /// ByValTStr embeds fixed 260- and 80-character buffers in the struct, and longer strings
        /// are truncated.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
        public string szDisplayName;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
        public string szTypeName;
    }
}
