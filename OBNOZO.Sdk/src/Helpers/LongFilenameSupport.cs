/*
 * The file and folder work behind LongFilenameHelper, on System.IO: .NET Framework 4.8 and Mono
 * both accept paths longer than 260 characters there, so no Win32 call is needed. Path splitting
 * accepts both '\' and '/', since manifests inside packages use '\' whatever the platform, and on a
 * system whose separator is '/' a '\' in a path handed to the file system is read as '/'.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Runtime.InteropServices;
using Microsoft.Win32.SafeHandles;

namespace OBNOZO.Sdk.Helpers
{
    public static class LongFilenameSupport
    {
        private static readonly char[] separators = { '\\', '/' };

        private static string Native(string path)
        {
            return Path.DirectorySeparatorChar == '/' ? path.Replace('\\', '/') : path;
        }

        public static bool IsFile(string path)
        {
            return File.Exists(Native(path));
        }

        public static string GetLongPath(string path)
        {
            return Path.GetFullPath(Native(path));
        }

        public static FileStream OpenRead(string path)
        {
            return File.OpenRead(Native(path));
        }

        /// <summary>
        /// Creates the file, or truncates an existing one.
        /// </summary>
        public static FileStream OpenWrite(string path)
        {
            return new FileStream(Native(path), FileMode.Create, FileAccess.Write);
        }

        /// <summary>
        /// False when there is no such directory.
        /// </summary>
        public static bool DeleteDirectory(string path, bool recursive)
        {
            if (!Directory.Exists(Native(path)))
            {
                return false;
            }

            Directory.Delete(Native(path), recursive);
            return true;
        }

        public static bool MoveDirectory(string source, string destination)
        {
            if (!Directory.Exists(Native(source)))
            {
                return false;
            }

            Directory.Move(Native(source), Native(destination));
            return true;
        }

        public static bool DirectoryExists(string path)
        {
            return Directory.Exists(Native(path));
        }

        public static void CreateDirectory(string path)
        {
            Directory.CreateDirectory(Native(path));
        }

        public static void CreateDirectoryRecursively(string path)
        {
            Directory.CreateDirectory(Native(path));
        }

        public static string[] GetFiles(string dirName, SearchOption searchOption)
        {
            return Directory.GetFiles(Native(dirName), "*", searchOption);
        }

        public static string[] FindFiles(string dirName, string searchPattern)
        {
            return Directory.GetFiles(Native(dirName), searchPattern);
        }

        public static long GetFileLength(string path)
        {
            return new FileInfo(Native(path)).Length;
        }

        public static string[] GetFilesRecursively(string dirName, string searchPattern, SearchOption searchOption)
        {
            return Directory.GetFiles(Native(dirName), searchPattern, searchOption);
        }

        /// <summary>
        /// The path up to its last separator, for example "Feature1\Elements.xml" gives "Feature1";
        /// a path without a separator gives an empty string.
        /// </summary>
        public static string GetDirectoryName(string dirName)
        {
            int index = dirName.LastIndexOfAny(separators);
            return index < 0 ? string.Empty : dirName.Substring(0, index);
        }

        /// <summary>
        /// The last name of a path, a trailing separator ignored: "C:\a\b\" gives "b".
        /// </summary>
        public static string GetLastPathEntry(string dirName)
        {
            string trimmed = dirName.TrimEnd(separators);
            return trimmed.Substring(trimmed.LastIndexOfAny(separators) + 1);
        }

        public static string[] GetDirectories(string sourceFolder)
        {
            return Directory.GetDirectories(Native(sourceFolder));
        }

        public static string[] GetDirectoriesRecursively(string sourceFolder, string searchPattern, SearchOption searchOption)
        {
            return Directory.GetDirectories(Native(sourceFolder), searchPattern, searchOption);
        }

        public static string[] ReadAllLines(string fileName)
        {
            return File.ReadAllLines(Native(fileName));
        }

        public static byte[] ReadAllBytes(string fileName)
        {
            return File.ReadAllBytes(Native(fileName));
        }

        /// <summary>
        /// Opens the file and hands its handle to the caller, who closes it (usually through a
        /// FileStream built on it).
        /// </summary>
        public static SafeFileHandle CreateFile(string path, FileAccess fileAccess, FileShare fileShare, FileMode fileMode)
        {
            var stream = new FileStream(Native(path), fileMode, fileAccess, fileShare);
            // The handle outlives this stream: its finalizer must not close it.
            GC.SuppressFinalize(stream);
            return stream.SafeFileHandle;
        }

        public static string ReadAllText(string fileName)
        {
            return File.ReadAllText(Native(fileName));
        }

        public static void WriteAllText(string path, string content)
        {
            File.WriteAllText(Native(path), content);
        }

        /// <summary>
        /// False, with nothing copied, when failonexist is set and the destination exists.
        /// </summary>
        public static bool SaveCopyFile(string source, string destination, bool failonexist)
        {
            if (failonexist && File.Exists(Native(destination)))
            {
                return false;
            }

            File.Copy(Native(source), Native(destination), true);
            return true;
        }

        public static bool FileExists(string fullpath)
        {
            return File.Exists(Native(fullpath));
        }

        /// <summary>
        /// False when there is no such file.
        /// </summary>
        public static bool DeleteFile(string fullpath)
        {
            if (!File.Exists(Native(fullpath)))
            {
                return false;
            }

            File.Delete(Native(fullpath));
            return true;
        }

        /// <summary>
        /// The folder that holds the path, a trailing separator ignored: "C:\a\b\" gives "C:\a".
        /// </summary>
        public static string GetParentDirectory(string path)
        {
            return GetDirectoryName(path.TrimEnd(separators));
        }

        public static DateTime GetLastWriteTime(string path)
        {
            return File.GetLastWriteTime(Native(path));
        }

        /// <summary>
        /// Throws a Win32Exception, with extra as its message, when the last native call failed.
        /// </summary>
        public static void GetLastErrorAndThrowIfFailed(string extra)
        {
            int error = Marshal.GetLastWin32Error();
            if (error != 0)
            {
                throw new Win32Exception(error, extra);
            }
        }

        public static string GetFileName(string path)
        {
            return path.Substring(path.LastIndexOfAny(separators) + 1);
        }
    }
}
