/*
 * The engine's file and folder helper behind LongFilenameHelper. The work that the SDK's
 * LongFilenameSupport already does is handed on to it; the members here add what only the engine
 * calls: existence of a file or folder, file-name checks, whole-folder listing and copying, and
 * clearing read-only flags before a folder is deleted. Short (8.3) paths exist only on Windows, so
 * GetShortPath returns the path as given.
 */
using System.Collections.Generic;
using System.IO;
using Microsoft.Win32.SafeHandles;
using OBNOZO.Sdk.Helpers;

internal static class DirectoryHelper
{
    public static bool IsFile(string path) { return LongFilenameSupport.IsFile(path); }
    public static string GetLongPath(string path) { return LongFilenameSupport.GetLongPath(path); }
    public static string GetShortPath(string path) { return path; }
    public static FileStream OpenRead(string path) { return LongFilenameSupport.OpenRead(path); }
    public static FileStream OpenWrite(string path) { return LongFilenameSupport.OpenWrite(path); }
    public static bool DeleteDirectory(string path, bool recursive) { return LongFilenameSupport.DeleteDirectory(path, recursive); }
    public static bool DirectoryExists(string path) { return LongFilenameSupport.DirectoryExists(path); }
    public static void CreateDirectory(string path) { LongFilenameSupport.CreateDirectory(path); }
    public static void CreateDirectoryRecursively(string path) { LongFilenameSupport.CreateDirectoryRecursively(path); }
    public static string[] GetFiles(string dirName, SearchOption searchOption) { return LongFilenameSupport.GetFiles(dirName, searchOption); }
    public static string[] GetFiles(string dirName, string searchPattern) { return LongFilenameSupport.FindFiles(dirName, searchPattern); }
    public static string[] GetFiles(string dirName, string searchPattern, SearchOption searchOption) { return LongFilenameSupport.GetFilesRecursively(dirName, searchPattern, searchOption); }
    public static long GetFileLength(string path) { return LongFilenameSupport.GetFileLength(path); }
    public static string[] GetFilesRecursively(string dirName, string searchPattern, SearchOption searchOption) { return LongFilenameSupport.GetFilesRecursively(dirName, searchPattern, searchOption); }
    public static string GetDirectoryName(string path) { return LongFilenameSupport.GetDirectoryName(path); }
    public static string GetParentDirectory(string path) { return LongFilenameSupport.GetParentDirectory(path); }
    public static string GetLastPathEntry(string path) { return LongFilenameSupport.GetLastPathEntry(path); }
    public static string[] GetDirectories(string sourceFolder) { return LongFilenameSupport.GetDirectories(sourceFolder); }
    public static string[] GetDirectoriesRecursively(string sourceFolder, string searchPattern, SearchOption searchOption) { return LongFilenameSupport.GetDirectoriesRecursively(sourceFolder, searchPattern, searchOption); }
    public static string[] ReadAllLines(string fileName) { return LongFilenameSupport.ReadAllLines(fileName); }
    public static byte[] ReadAllBytes(string fileName) { return LongFilenameSupport.ReadAllBytes(fileName); }
    public static string ReadAllText(string fileName) { return LongFilenameSupport.ReadAllText(fileName); }
    public static SafeFileHandle CreateFile(string path, FileAccess access, FileShare share, FileMode mode) { return LongFilenameSupport.CreateFile(path, access, share, mode); }
    public static bool CopyFile(string source, string destination, bool failOnExist) { return LongFilenameSupport.SaveCopyFile(source, destination, failOnExist); }
    public static bool FileExists(string path) { return LongFilenameSupport.FileExists(path); }
    public static bool DeleteFileRecursively(string path) { return LongFilenameSupport.DeleteFile(path); }

    /// <summary>
    /// True when a file or a folder stands at the path.
    /// </summary>
    public static bool PathExists(string path)
    {
        return FileExists(path) || DirectoryExists(path);
    }

    /// <summary>
    /// The folder itself for a folder, the containing folder for a file.
    /// </summary>
    public static string GetDirectoryPath(string path)
    {
        return DirectoryExists(path) ? path : GetDirectoryName(path);
    }

    public static string NormalizePath(string path)
    {
        return Path.GetFullPath(path);
    }

    /// <summary>
    /// A path without invalid path characters whose last entry has no invalid file-name characters.
    /// </summary>
    public static bool IsValidFileName(string fileName)
    {
        return fileName.IndexOfAny(Path.GetInvalidPathChars()) < 0
            && GetLastPathEntry(fileName).IndexOfAny(Path.GetInvalidFileNameChars()) < 0;
    }

    /// <summary>
    /// Every file under the folder and its subfolders that matches the pattern, e.g. "*.xml".
    /// </summary>
    public static IEnumerable<string> AllFiles(string rootPath, string searchPattern)
    {
        return GetFilesRecursively(rootPath, searchPattern, SearchOption.AllDirectories);
    }

    /// <summary>
    /// Every folder under the folder, at any depth.
    /// </summary>
    public static IEnumerable<string> SubFolders(string rootPath)
    {
        return GetDirectoriesRecursively(rootPath, "*", SearchOption.AllDirectories);
    }

    /// <summary>
    /// Clears the read-only flag of the files in the folder (and in its subfolders when recursive)
    /// so that the folder can be deleted; a missing folder is left alone.
    /// </summary>
    public static void PrepareForDeletion(string path, bool recursive)
    {
        if (string.IsNullOrEmpty(path) || !DirectoryExists(path))
        {
            return;
        }
        foreach (string file in GetFiles(path, recursive ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly))
        {
            File.SetAttributes(file, FileAttributes.Normal);
        }
    }

    /// <summary>
    /// Copies the files of the source folder into the target folder, creating it as needed, and the
    /// subfolders too when recursive; existing files are replaced only when overwrite is set.
    /// </summary>
    public static void CopyDirectory(string sourceDir, string targetDir, bool recursive, bool overwrite)
    {
        CreateDirectoryRecursively(targetDir);
        foreach (string file in GetFiles(sourceDir, SearchOption.TopDirectoryOnly))
        {
            CopyFile(file, Path.Combine(targetDir, GetLastPathEntry(file)), !overwrite);
        }
        if (recursive)
        {
            foreach (string folder in GetDirectories(sourceDir))
            {
                CopyDirectory(folder, Path.Combine(targetDir, GetLastPathEntry(folder)), true, overwrite);
            }
        }
    }
}
