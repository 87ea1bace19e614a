/*
 * Managed copy of the Win32 find-data record for P/Invoke, marshaled sequentially with Unicode
 * strings, plus a struct that pairs a path with that record and with file and folder flags.
 */
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace OBNOZO.Sdk.Helpers
{
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    internal struct WIN32_FIND_DATAW
    {
        public uint dwFileAttributes;
        public System.Runtime.InteropServices.ComTypes.FILETIME ftCreationTime;
        public System.Runtime.InteropServices.ComTypes.FILETIME ftLastAccessTime;
        public System.Runtime.InteropServices.ComTypes.FILETIME ftLastWriteTime;
        /// <summary>
        /// The full size is high times 2^32 plus low; for example, high 1 and low 0 gives
        /// 4294967296 bytes.
        /// </summary>
        public uint nFileSizeHigh; //changed all to uint, otherwise you run into unexpected overflow
        public uint nFileSizeLow; //|
        public uint dwReserved0; //|
        public uint dwReserved1; //v
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
        public string cFileName; // not using this
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 14)]
        public string cAlternateFileName; // or this
    }

    internal struct FileDirectoryInfo
    {
        public string Path;
        public WIN32_FIND_DATAW FindData;
        public bool IsFile;
        public bool IsFolder;
    }
}
