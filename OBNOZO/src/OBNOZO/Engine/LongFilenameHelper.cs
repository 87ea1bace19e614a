/*
 * A static facade over DirectoryHelper for working with files and directories on long paths:
 * existence checks, listing, reading, writing, copying and deleting. Every method passes its
 * arguments on unchanged and returns DirectoryHelper's result, so behaviour on missing paths or
 * errors is DirectoryHelper's. The one exception is ReadAllLines, which turns any exception into
 * an empty array.
 */
using System;
using Microsoft.Win32.SafeHandles;
using System.IO;

namespace OBNOZO.Engine
{
    public class LongFilenameHelper
    {
        public static bool IsFile(string path) { return DirectoryHelper.IsFile(path); }
        public static string GetLongPath(string path) { return DirectoryHelper.GetLongPath(path); }
        public static System.IO.FileStream OpenRead(string path) { return DirectoryHelper.OpenRead(path); }
        public static System.IO.FileStream OpenWrite(string path) { return DirectoryHelper.OpenWrite(path); }
        public static bool DeleteDirectory(string path, bool recursive) { return DirectoryHelper.DeleteDirectory(path, recursive); }
        public static bool DirectoryExists(string path) { return DirectoryHelper.DirectoryExists(path); }
        public static void CreateDirectory(string path) { DirectoryHelper.CreateDirectory(path); }

        public static void CreateDirectoryRecursively(string path) { DirectoryHelper.CreateDirectoryRecursively(path); }

        /// <summary>
        /// Lists files using only a search option, with no pattern argument.
        /// </summary>
        public static string[] GetFiles(string dirName, System.IO.SearchOption searchOption)
        {
            return DirectoryHelper.GetFiles(dirName, searchOption);
        }

        /// <summary>
        /// Calls the GetFiles overload that takes a search pattern and no search option.
        /// </summary>
        public static string[] FindFiles(string dirName, string searchPattern)
        {
            return DirectoryHelper.GetFiles(dirName, searchPattern);
        }

        /// <summary>
        /// Gets the length of a file.
        /// </summary>
        /// <param name="path">Filename to parse</param>
        /// <returns>Length in bytes.</returns>
        public static long GetFileLength(string path)
        {
            return DirectoryHelper.GetFileLength(path);
        }

        /// <summary>
        /// Takes both a pattern and a search option, unlike GetFiles and FindFiles.
        /// </summary>
        public static string[] GetFilesRecursively(string dirName, string searchPattern, System.IO.SearchOption searchOption)
        {
            return DirectoryHelper.GetFilesRecursively(dirName, searchPattern, searchOption);
        }

        public static string GetDirectoryName(string dirName)
        {
            return DirectoryHelper.GetDirectoryName(dirName);
        }

        public static string GetLastPathEntry(string dirName)
        {
            return DirectoryHelper.GetLastPathEntry(dirName);
        }

        public static string[] GetDirectories(string sourceFolder)
        {
            return DirectoryHelper.GetDirectories(sourceFolder);
        }

        public static string[] GetDirectoriesRecursively(string sourceFolder, string searchPattern, System.IO.SearchOption searchOption)
        {
            return DirectoryHelper.GetDirectoriesRecursively(sourceFolder, searchPattern, searchOption);
        }

        /// <summary>
        /// Any exception, such as a missing or locked file, is swallowed and yields an empty array,
        /// so an empty result can mean either an empty file or a failed read.
        /// </summary>
        public static string[] ReadAllLines(string fileName)
        {
            try
            {
                return DirectoryHelper.ReadAllLines(fileName);
            }
            catch
            {
                return new string[0];
            }
        }

        /// <summary>
        /// Unlike ReadAllLines, this method and ReadAllText pass any exception from DirectoryHelper
        /// on to the caller.
        /// </summary>
        public static byte[] ReadAllBytes(string fileName)
        {
            return DirectoryHelper.ReadAllBytes(fileName);
        }

        /// <summary>
        /// Internal, so only this assembly can get a raw handle; the caller owns the returned
        /// SafeFileHandle and must dispose of it.
        /// </summary>
        internal static SafeFileHandle OpenFileHandle(String filename, FileAccess access, FileShare share, FileMode mode)
        {
            return DirectoryHelper.CreateFile(filename, access, share, mode);
        }

        public static string ReadAllText(string fileName)
        {
            return DirectoryHelper.ReadAllText(fileName);
        }

        /// <summary>
        /// Always passes false as the third argument of DirectoryHelper.CopyFile; the bool result
        /// comes from DirectoryHelper.
        /// </summary>
        public static bool CopyFile(string source, string destination)
        {
            return DirectoryHelper.CopyFile(source, destination, false);
        }

        public static bool FileExists(String fullpath)
        {
            return DirectoryHelper.FileExists(fullpath);
        }
    }
}
