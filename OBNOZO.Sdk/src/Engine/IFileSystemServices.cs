using System.Collections.Generic;
using System.IO;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Utilities;

namespace OBNOZO.Sdk.Engine
{
    /// <summary>
    /// The service class for access to the filesystem.
    /// </summary>
    public interface IFileSystemServices
    {
        /// <summary>
        /// Executes the specified method if the file exists.
        /// </summary>
        /// <param name="parent">The parent.</param>
        /// <param name="parentApplication">The parent application.</param>
        /// <param name="file">The file.</param>
        /// <param name="function">The function.</param>
        /// <returns></returns>
        Option<T> IfFileExistsDo<T>(IElementSummaryProvider parent, ISharePointApplication parentApplication, string file, System.Func<Stream, T> function);

        /// <summary>
        /// Determines whether [if file exists do] [the specified parent].
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="parent">The parent.</param>
        /// <param name="parentApplication">The parent application.</param>
        /// <param name="file">The file path.</param>
        /// <param name="function">The function.</param>
        /// <returns></returns>
        Option<T> IfFileExistsDo<T>(IElementSummaryProvider parent, ISharePointApplication parentApplication, string file, System.Func<string, T> function);

        /// <summary>
        /// Returns a list of all matching files to a specified search pattern. The search
        /// is recursively to the sub directories.
        /// </summary>
        /// <param name="directory">The root directory.</param>
        /// <param name="searchPattern">Specifies the filter for the file search.</param>
        /// <param name="folderStartsWith">Specifies the filter for the folder. Only files that in a folder starts with this string will be returned.</param>
        /// <returns></returns>
        IEnumerable<string> AllFileMatchingFilter(string directory, string searchPattern, string folderStartsWith);

        /// <summary>
        /// Returns a list of all subdirectories of the specified path
        /// </summary>
        /// <param name="directory">The path directory to search in</param>
        /// <returns></returns>
        IEnumerable<string> SubDirectories(string directory);
    }
}
