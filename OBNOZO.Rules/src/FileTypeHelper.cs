/*
 * Classifies a file by the extension at the end of its location string, so rules can tell images
 * and binaries apart from other package content. Both checks are plain suffix tests that ignore
 * case and never open or read the file.
 */
using System;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Binary;
using OBNOZO.Sdk.HTML;
using OBNOZO.Sdk.JavaScript;
using OBNOZO.Sdk.WSP;
using OBNOZO.Sdk.Text;
using OBNOZO.Sdk.Resources;

namespace OBNOZO.Rules
{
    internal static class FileTypeHelper
    {
        
        /// <summary>
        /// Returns true when location ends with one of seven image extensions, ignoring case. For
        /// example 'Logo.PNG' is true, but 'logo.png.txt' is false because only the end is tested.
        /// A null location throws rather than returning false.
        /// </summary>
        internal static bool IsImage(string location)
        {
            if (location.EndsWith(".jpg", StringComparison.InvariantCultureIgnoreCase))
            {
                return true;
            }

            if (location.EndsWith(".png", StringComparison.InvariantCultureIgnoreCase))
            {
                return true;
            }

            if (location.EndsWith(".bmp", StringComparison.InvariantCultureIgnoreCase))
            {
                return true;
            }

            if (location.EndsWith(".gif", StringComparison.InvariantCultureIgnoreCase))
            {
                return true;
            }

            if (location.EndsWith(".ico", StringComparison.InvariantCultureIgnoreCase))
            {
                return true;
            }

            if (location.EndsWith(".jpeg", StringComparison.InvariantCultureIgnoreCase))
            {
                return true;
            }

            if (location.EndsWith(".tiff", StringComparison.InvariantCultureIgnoreCase))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Uses the same suffix test for .xap, .dll and .exe, so 'Setup.EXE' counts as binary.
        /// </summary>
        internal static bool IsBinary(string location)
        {
            if (location.EndsWith(".xap", StringComparison.InvariantCultureIgnoreCase))
            {
                return true;
            }

            if (location.EndsWith(".dll", StringComparison.InvariantCultureIgnoreCase))
            {
                return true;
            }

            if (location.EndsWith(".exe", StringComparison.InvariantCultureIgnoreCase))
            {
                return true;
            }

            return false;
        }

    }
}
