/*
 * Decides whether a file is ignored by a pattern from the settings: the rule setting IgnoredFiles
 * or the analysis property that skips input files. The pattern is a regular expression matched
 * anywhere in the path, ignoring case, so "\.debug\.js$" ignores "Scripts\App.Debug.js".
 */
using System.Text.RegularExpressions;

namespace OBNOZO.Sdk
{
    public static class SettingsHelper
    {
        /// <summary>
        /// An empty pattern ignores nothing.
        /// </summary>
        public static bool IsIgnoredFileName(string fileName, string pattern)
        {
            if (string.IsNullOrEmpty(pattern) || fileName == null)
            {
                return false;
            }

            return Regex.IsMatch(fileName, pattern, RegexOptions.IgnoreCase);
        }
    }
}
