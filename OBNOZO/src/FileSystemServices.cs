/*
 * Provides plug-ins with file and folder access: it lists files by extension with an optional
 * regex filter on the path, lists subfolders, and runs a callback on a file only when the file
 * exists. Callback results come back wrapped in an Option. The stream overload of IfFileExistsDo
 * passes its work through the path overload. That way a failure to open the stream, or an
 * exception thrown by the callback, is caught in one place and recorded as a schema error on the
 * application. ReadIfExists does the same existence check but lets exceptions propagate to the
 * caller.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using OBNOZO.Sdk.Utilities;
using OBNOZO.Sdk.Model;
using System.Xml;
using OBNOZO.Sdk.Engine;

/// <summary>
/// Class used by the plug-ins to request the engine to perform file/directory manipulating tasks
/// </summary>
internal sealed class FileSystemServices : IFileSystemServices
{
    /// <summary>
    /// Give access to all the files in the specified directory and sub directories based on a given filter
    /// </summary>
    /// <param name="rootPath">The path of the search folder.</param>
    /// <param name="extensionFilter">The extension filter.</param>
    /// <param name="folderFilter">The folder filter.</param>
    /// <returns>List of path of files matching the given criteria</returns>
    public IEnumerable<string> AllFileMatchingFilter(string rootPath, string extensionFilter, string folderFilter)
    {
        Contract.RequiresArgumentNonNullAndNonEmptyString(() => rootPath, rootPath);
        Contract.RequiresArgumentNonNullAndNonEmptyString(() => extensionFilter, extensionFilter);
        
        // The folder filter is a regular expression matched anywhere in each full file path, not
        // only against folder names. The filtered result is built into an array, while the
        // unfiltered result is returned as DirectoryHelper yields it.
        if (!string.IsNullOrEmpty(folderFilter))
        {
            return DirectoryHelper.AllFiles(rootPath, extensionFilter).Where(f => System.Text.RegularExpressions.Regex.IsMatch(f, folderFilter)).ToArray();
        }
        else
        {
            return DirectoryHelper.AllFiles(rootPath, extensionFilter);
        }
    }

    /// <summary>
    /// Checks if the specified file exists before invoking the specified method.
    /// </summary>
    /// <typeparam name="T">The type returned by the invoke method</typeparam>
    /// <param name="provider">The element provider.</param>
    /// <param name="app">The current application</param>
    /// <param name="filePath">The path of the file.</param>
    /// <param name="invoke">The method to invoke if the file exixts.</param>
    /// <returns>An Option of type T</returns>
    public Option<T> IfFileExistsDo<T>(IElementSummaryProvider provider, ISharePointApplication app, string filePath, Func<Stream, T> invoke)
    {
        Contract.RequiresArgumentNonNullAndNonEmptyString(() => filePath, filePath);
        Contract.RequiresArgumentNonNull(() => invoke, invoke);

        return IfFileExistsDo(provider, app,
            filePath,
            (file) =>
            {
                // The stream is opened inside the path overload's try block, so open errors are
                // reported as schema errors too. The stream is disposed as soon as invoke returns,
                // so the returned value must not read from the stream afterwards.
                using (var fileStream = DirectoryHelper.OpenRead(file))
                {
                    return invoke(fileStream);
                }
            });
    }

    /// <summary>
    /// Checks if the specified file exists before invoking the specified method.
    /// </summary>
    /// <typeparam name="T">The type returned by the invoke method</typeparam>
    /// <param name="provider">The element provider.</param>
    /// <param name="app">The current application</param>
    /// <param name="filePath">The path of the file.</param>
    /// <param name="invoke">The method to invoke if the file exixts.</param>
    /// <returns>An Option of type T</returns>
    public Option<T> IfFileExistsDo<T>(IElementSummaryProvider provider, ISharePointApplication app, string filePath, Func<string, T> invoke)
    {
        Contract.RequiresArgumentNonNullAndNonEmptyString(() => filePath, filePath);
        Contract.RequiresArgumentNonNull(() => invoke, invoke);

        // Any exception, including one thrown by invoke, is caught here. A failure and a missing
        // file both return None; only the recorded schema error tells them apart.
        try
        {
            if (DirectoryHelper.FileExists(filePath))
            {
                return Option.Some<T>(invoke(filePath));
            }
            else
            {
                return Option.None<T>();
            }
        }
        catch (Exception ex)
        {
            AddSchemaError(provider, app, ex, filePath);
        }
        return Option.None<T>();
    }

    /// <summary>
    /// Records an exception as a schema error on the application, together with a line and position
    /// when one can be found. It does nothing when provider is null, so with a null provider a
    /// failure leaves only the None result.
    /// </summary>
    private void AddSchemaError(IElementSummaryProvider provider, ISharePointApplication app, Exception ex, string filepath)
    {
        if (provider != null)
        {
            String message = ex.Message;
            // The value -1 stands for an unknown line or position and is passed on when no
            // position can be extracted.
            int LineNumber = -1;
            int LinePosition = -1;
            if (ex.InnerException != null)
            {
                // The inner exception's text is appended after a space, so both messages appear in
                // the report.
                message += " " + ex.InnerException.Message;
            }

            XmlException xmlException = ex as XmlException;
            if (xmlException != null)
            {
                LineNumber = xmlException.LineNumber;
                LinePosition = xmlException.LinePosition;
                // For an XmlException the message is reset to its own text, which drops the inner
                // message appended above; the line and position come from the exception itself.
                message = xmlException.Message;
            }
            else
            {
                try
                {
                    // Other exceptions are expected to carry a position such as "Bad value (12,
                    // 7)". Splitting on the three delimiters gives "Bad value ", "12" and " 7", so
                    // the line is 12 and the position is 7. This parses ex.Message, not the
                    // combined message.
                    char[] Delimiters = new[] { '(', ',', ')' };
                    string[] strs = ex.Message.Split(Delimiters, StringSplitOptions.RemoveEmptyEntries);
                    // If the message lacks this shape, the index or parse throws, the empty catch
                    // keeps -1, and the error is still reported. If only the second parse fails,
                    // the line is kept and the position stays -1.
                    LineNumber = int.Parse(strs[1].Trim());
                    LinePosition = int.Parse(strs[2].Trim());
                }
                catch
                {
                }
            }

            app.AddSchemaError(provider, message, LineNumber, LinePosition, filepath);
        }
    }

    /// <summary>
    /// Checks if the specified file exists before invoking the specified method.
    /// </summary>
    /// <typeparam name="T">The type returned by the invoke method</typeparam>
    /// <param name="filePath">The path of the file.</param>
    /// <param name="invoke">The method to invoke if the file exixts.</param>
    /// <returns>An Option of type T</returns>
    public Option<T> ReadIfExists<T>(string filePath, Func<string, T> invoke)
    {
        Contract.RequiresArgumentNonNullAndNonEmptyString(() => filePath, filePath);
        Contract.RequiresArgumentNonNull(() => invoke, invoke);
        // Unlike IfFileExistsDo, this takes no provider and has no try block, so exceptions from
        // invoke reach the caller unchanged.
        if (!DirectoryHelper.FileExists(filePath))
        {
            return Option.None<T>();
        }
        return Option.Some<T>(invoke(filePath));
    }

    /// <summary>
    /// Gives access to all folders in the specified directory and sub directories
    /// </summary>
    /// <param name="rootPath">The path of the search folder.</param>
    /// <returns>List of path of folders</returns>
    public IEnumerable<string> SubDirectories(string rootPath)
    {
        Contract.RequiresArgumentNonNullAndNonEmptyString(() => rootPath, rootPath);
        return DirectoryHelper.SubFolders(rootPath);
    }
}
