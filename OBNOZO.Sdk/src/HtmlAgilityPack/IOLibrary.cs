/*
 * Copies files so that an existing target is overwritten even when it is marked read-only. The
 * copy creates the target folder, clears the read-only flag, then copies with overwrite; a missing
 * source makes the copy a silent no-op.
 */
using System.IO;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;

namespace HtmlAgilityPack
{
    /// <summary>
    /// IO utility library.
    /// </summary>
    internal struct IOLibrary
    {
        #region Internal Methods

        internal static void CopyAlways(string source, string target)
        {
            // only if it exists
            if (File.Exists(source))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                // Clearing the read-only flag first matters because File.Copy with overwrite fails
                // on a read-only target.
                MakeWritable(target);
                File.Copy(source, target, true);
            }
        }

        internal static void MakeWritable(string path)
        {
            // only if it exists
            if (File.Exists(path))
            {
                // remove RO attribute
                File.SetAttributes(path, File.GetAttributes(path) & ~FileAttributes.ReadOnly);
            }
        }

        #endregion
    }
}
