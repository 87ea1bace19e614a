/*
 * Builds temporary file names from a directory plus a short random part. Nothing is created on
 * disk, so the caller creates and removes the file.
 */
using System;
using System.IO;
using OBNOZO.Sdk.Utilities;

internal sealed class TempPathHelper
{
    public TempPathHelper()
    {
    }
    /// <summary>
    /// Gets a random filename in the OS default temporary directory.
    /// </summary>
    /// <returns>Get the temporary file name.</returns>
    internal static string CreateTempPath()
    {
        return CreateTempPathIn(Path.GetTempPath());
    }

    /// <summary>
    /// Gets a random filename in the specified directory.
    /// </summary>
    /// <param name="basePath">Specify the target directory of the temporary file.</param>
    /// <returns>Get the temporary file name.</returns>
    internal static string CreateTempPathIn(string basePath)
    {
        Contract.RequiresArgumentNonNullAndNonEmptyString(() => basePath, basePath);

        // The name is the first six hex characters of a new GUID, such as 3f2a9c, with no
        // extension, which allows about 16.7 million different names.
        string randomName = Guid.NewGuid().ToString().Substring(0, 6);
        return Path.Combine(basePath, randomName);
    }
}
