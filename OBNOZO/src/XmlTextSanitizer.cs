/*
 * Makes text fit for XML content: control characters are removed or turned into spaces, XML
 * special characters are escaped as entities, and a few fixed replacements then adjust the escaped
 * result. Stripping runs before escaping, so the escape step only sees the cleaned text.
 */
using System.Security;
using System.Text.RegularExpressions;

internal static class XmlTextSanitizer
{
    internal static string Sanitize(string text)
    {
        // Null and empty input come back unchanged.
        if (string.IsNullOrEmpty(text))
        {
            return text;
        }

        // SecurityElement.Escape turns <, >, &, double quote and apostrophe into entities.
        text = SecurityElement.Escape(StripControlCharacters(text));
        if (text != null)
        {
            text = text.Replace(EncodedStringLoader.DecryptString(2070522722), string.Empty);
            text = text.Replace(EncodedStringLoader.DecryptString(2070521906), EncodedStringLoader.DecryptString(2070522972));
            text = text.Replace(EncodedStringLoader.DecryptString(2070522547), EncodedStringLoader.DecryptString(2070533740));
        }

        return text;
    }

    /// <summary>
    /// Replaces illegal XML characters.
    /// </summary>
    /// <param name="text">The text to be saved to a XML file.</param>
    /// <returns>The escaped text.</returns>
    public static string StripControlCharacters(string text)
    {
        string res = Regex.Replace(text, EncodedStringLoader.DecryptString(2070522961), string.Empty);

        // After the pattern above has removed its matches, the characters U+0010 to U+001F and DEL
        // are each replaced by a space, so those positions keep the text length.
        return res
            .Replace('\u0010', ' ')
            .Replace('\u0011', ' ')
            .Replace('\u0012', ' ')
            .Replace('\u0013', ' ')
            .Replace('\u0014', ' ')
            .Replace('\u0015', ' ')
            .Replace('\u0016', ' ')
            .Replace('\u0017', ' ')
            .Replace('\u0018', ' ')
            .Replace('\u0019', ' ')
            .Replace('\u001A', ' ')
            .Replace('\u001B', ' ')
            .Replace('\u001C', ' ')
            .Replace('\u001D', ' ')
            .Replace('\u001E', ' ')
            .Replace('\u001F', ' ')
            .Replace('\u007F', ' ');
    }
}
