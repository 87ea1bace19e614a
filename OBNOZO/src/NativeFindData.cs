/*
 * Managed mirror of the Win32 WIN32_FIND_DATAW record, laid out sequentially with Unicode strings
 * so it can be marshalled to and from native find calls.
 */
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
internal struct NativeFindData
{
    public uint Attributes;
    public System.Runtime.InteropServices.ComTypes.FILETIME CreationTime;
    public System.Runtime.InteropServices.ComTypes.FILETIME LastAccessTime;
    public System.Runtime.InteropServices.ComTypes.FILETIME LastWriteTime;
    /// <summary>
    /// The 64-bit file size is split into halves: size = ((ulong)SizeHigh &lt;&lt; 32) | SizeLow,
    /// e.g. SizeHigh 1 and SizeLow 0 give 4294967296 bytes.
    /// </summary>
    public uint SizeHigh;
    public uint SizeLow;
    public uint Reserved0;
    public uint Reserved1;

    /// <summary>
    /// Inline buffer of 260 UTF-16 chars, matching the native layout, so a longer name cannot be
    /// held here.
    /// </summary>
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
    public string FileName;

    /// <summary>
    /// Inline 14-char buffer for the short 8.3 form of the name.
    /// </summary>
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 14)]
    public string AlternateFileName;
}
