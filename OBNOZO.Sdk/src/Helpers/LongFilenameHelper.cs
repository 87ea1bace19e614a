/*
 * Provides a static facade over LongFilenameSupport for file and folder work that must handle very
 * long paths. Every member passes its arguments through unchanged and returns the result as it
 * comes back, with two exceptions. ReadAllLines turns any failure into an empty array, and the
 * two-argument CopyFile supplies false for failonexist.
 */
using System;
using System.IO;
using Microsoft.Win32.SafeHandles;

namespace OBNOZO.Sdk.Helpers
{
    public class LongFilenameHelper
    {
        public static bool IsFile(string path)
        {
            return LongFilenameSupport.IsFile(path);
        }

        public static string GetLongPath(string path)
        {
            return LongFilenameSupport.GetLongPath(path);
        }

        /// <summary>
        /// The caller owns the returned FileStream and must dispose it to release the file handle.
        /// </summary>
        public static FileStream OpenRead(string path)
        {
            return LongFilenameSupport.OpenRead(path);
        }

        /// <summary>
        /// The same ownership rule as OpenRead applies, so the caller disposes the stream.
        /// </summary>
        public static FileStream OpenWrite(string path)
        {
            return LongFilenameSupport.OpenWrite(path);
        }

        public static bool DeleteDirectory(string path, bool recursive)
        {
            return LongFilenameSupport.DeleteDirectory(path, recursive);
        }

        public static bool MoveDirectory(string source, string destination)
        {
            return LongFilenameSupport.MoveDirectory(source, destination);
        }

        public static bool DirectoryExists(string path)
        {
            return LongFilenameSupport.DirectoryExists(path);
        }

        public static void CreateDirectory(string path)
        {
            LongFilenameSupport.CreateDirectory(path);
        }

        public static void CreateDirectoryRecursively(string path)
        {
            LongFilenameSupport.CreateDirectoryRecursively(path);
        }

        public static string[] GetFiles(string dirName, SearchOption searchOption)
        {
            return LongFilenameSupport.GetFiles(dirName, searchOption);
        }

        public static string[] FindFiles(string dirName, string searchPattern)
        {
            return LongFilenameSupport.FindFiles(dirName, searchPattern);
        }

        public static long GetFileLength(string path)
        {
            return LongFilenameSupport.GetFileLength(path);
        }

        public static string[] GetFilesRecursively(string dirName, string searchPattern, SearchOption searchOption)
        {
            return LongFilenameSupport.GetFilesRecursively(dirName, searchPattern, searchOption);
        }

        public static string GetDirectoryName(string dirName)
        {
            return LongFilenameSupport.GetDirectoryName(dirName);
        }

        public static string GetLastPathEntry(string dirName)
        {
            return LongFilenameSupport.GetLastPathEntry(dirName);
        }

        public static string[] GetDirectories(string sourceFolder)
        {
            return LongFilenameSupport.GetDirectories(sourceFolder);
        }

        public static string[] GetDirectoriesRecursively(string sourceFolder, string searchPattern, SearchOption searchOption)
        {
            return LongFilenameSupport.GetDirectoriesRecursively(sourceFolder, searchPattern, searchOption);
        }

        /// <summary>
        /// Any exception from the read is caught and turned into an empty array, so a failure
        /// cannot be told apart from an empty file. ReadAllBytes and ReadAllText do not catch
        /// exceptions.
        /// </summary>
        public static string[] ReadAllLines(string fileName)
        {
            try
            {
                return LongFilenameSupport.ReadAllLines(fileName);
            }
            catch
            {
                return new string[] { };
            }
        }

        public static byte[] ReadAllBytes(string fileName)
        {
            return LongFilenameSupport.ReadAllBytes(fileName);
        }

        /// <summary>
        /// The caller owns the SafeFileHandle and should dispose it. fileMode decides whether an
        /// existing file is opened, truncated or replaced, or a new one is created.
        /// </summary>
        public static SafeFileHandle CreateFile(string path, FileAccess fileAccess, FileShare fileShare, FileMode fileMode)
        {
            return LongFilenameSupport.CreateFile(path, fileAccess, fileShare, fileMode);
        }

        public static string ReadAllText(string fileName)
        {
            return LongFilenameSupport.ReadAllText(fileName);
        }

        /// <summary>
        /// This is equivalent to CopyFile(source, destination, false).
        /// </summary>
        public static bool CopyFile(string source, string destination)
        {
            return LongFilenameSupport.SaveCopyFile(source, destination, false);
        }

        /// <summary>
        /// This behaves the same as SaveCopyFile below. Both pass failonexist to
        /// LongFilenameSupport.SaveCopyFile and return its bool.
        /// </summary>
        public static bool CopyFile(string source, string destination, bool failonexist)
        {
            return LongFilenameSupport.SaveCopyFile(source, destination, failonexist);
        }

        public static bool FileExists(string fullpath)
        {
            return LongFilenameSupport.FileExists(fullpath);
        }

        public static bool DeleteFile(string fullpath)
        {
            return LongFilenameSupport.DeleteFile(fullpath);
        }

        public static string GetParentDirectory(string path)
        {
			return LongFilenameSupport.GetParentDirectory(path);
        }

        public static void WriteAllText(string path, string content)
        {
            LongFilenameSupport.WriteAllText(path, content);
        }

        public static DateTime GetLastWriteTime(string path)
        {
			return LongFilenameSupport.GetLastWriteTime(path);
        }

        public static bool SaveCopyFile(string source, string destination, bool failonexist)
        {
			return LongFilenameSupport.SaveCopyFile(source, destination, failonexist);
        }

        /// <summary>
        /// Passes extra unchanged to LongFilenameSupport, which decides whether to throw.
        /// </summary>
        public static void GetLastErrorAndThrowIfFailed(string extra)
        {
			LongFilenameSupport.GetLastErrorAndThrowIfFailed(extra);
        }

        public static string GetFileName(string path)
        {
            return LongFilenameSupport.GetFileName(path);
        }
    }
}
