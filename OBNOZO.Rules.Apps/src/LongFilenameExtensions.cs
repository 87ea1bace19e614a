/*
 * File checks the app rules call on path strings; they go through LongFilenameHelper.
 */
using System.IO;
using OBNOZO.Sdk.Helpers;

namespace OBNOZO.Rules.Apps
{
    internal static class LongFilenameExtensions
    {
        /// <summary>
        /// Tells whether the file exists.
        /// </summary>
        internal static bool FileExists(this string path)
        {
            return LongFilenameHelper.FileExists(path);
        }

        /// <summary>
        /// Opens the file for reading; the caller disposes the stream.
        /// </summary>
        internal static FileStream OpenRead(this string path)
        {
            return LongFilenameHelper.OpenRead(path);
        }
    }
}
