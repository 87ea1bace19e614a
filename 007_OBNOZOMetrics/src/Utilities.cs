/*
 * Sums the line counts of files under a folder that share one extension, reading each file through
 * LongFilenameHelper. Each method serializes its callers with its own static lock object.
 */
using System;
using System.Linq;
using System.IO;
using OBNOZO.Sdk.Helpers;

namespace OBNOZO.Metrics
{
    class Utilities
    {
        internal static object CountLinesInFolderForExtensionLock = new object();
        internal static int CountLinesInFolderForExtension(string folder, string extension)
        {
            lock (CountLinesInFolderForExtensionLock)
            {
                int result = 0;

                // Builds a pattern such as "*.cs" from the extension "cs" and searches all
                // subdirectories.
                string[] files = LongFilenameHelper.GetFilesRecursively(folder, "*." + extension, SearchOption.AllDirectories);

                foreach (var file in files)
                {
                    result += CountLinesInFile(file);
                }

                return result;
            }
        }

        internal static object CountLinesInFileLock = new object();
        internal static int CountLinesInFile(string f)
        {
            lock (CountLinesInFileLock)
            {
                // Any failure while reading makes the file count as zero lines instead of stopping
                // the folder total.
                try
                {
                    var lines = LongFilenameHelper.ReadAllLines(f);

                    return lines.Count();
                }
                catch
                {
                }

                return 0;
            }
        }
    }
}
