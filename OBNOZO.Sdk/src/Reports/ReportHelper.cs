/*
 * Turns analyzer text into HTML for report view models. MakeHTMLReady lets a fixed set of bare
 * tags, comments and one link shape through as markup, encodes every other angle bracket, and
 * converts newlines and spacing when the text holds no breaks, tables or lists of its own.
 * MakeHTMLSafe encodes everything and only turns newlines into breaks, and MakeSafeId builds on it
 * to produce identifier text.
 */
using System;
using System.Linq;
using System.Security;
using System.Text.RegularExpressions;

namespace OBNOZO.Sdk.Reports
{
    public static class ReportHelper
    {
        /// <summary>
        /// Tags listed here survive MakeHTMLReady only in their bare form, like &lt;p&gt; or
        /// &lt;/p&gt;; a tag written with attributes, such as &lt;p class='x'&gt;, is encoded.
        /// </summary>
        private static string[] AllowedHTMLTags = new string[] { 
            "b", 
            "strong",
            "i", 
                            "ul",
                            "li",
                            "ol",
                            "table",
                            "tr",
                            "td",
                            "th",
                            "p",
                            "div",
                            "pre",
                            "h1",
                            "h2",
                            "h3",
                            "h4",
                            "h5",
                            "span",
                            "mark"
            
            
        };

        //replace <code> formating . This function is for the viewmodel, not for the raw data.
        public static string MakeHTMLReady(String plainCode)
        {
            // Null and empty input both come back as an empty string.
            if (String.IsNullOrEmpty(plainCode))
                return "";

            // Text that already has breaks, tables or lists is treated as formatted HTML, so its
            // newlines and spaces are left alone at the end.
            Boolean convertLineReturn = true;
            if (plainCode.Contains("<br />") || plainCode.Contains("<br>") ||
                plainCode.Contains("<table") || plainCode.Contains("<ul>"))
                convertLineReturn = false;

            
            // Input is expected unencoded; the debug assertion is raised when it already contains
            // &lt;.
            if (plainCode.Contains("&lt;"))
                Debug.DebugMode.Assert(false, "HTML code contains encoding");



            //remove spaces in code formating
            plainCode = plainCode.Replace("<code>      ", "<code>");
            // Replacements run longest first on the same string, so a longer run is removed in
            // steps; example: eight spaces after <code> lose six, then the two-space replacement
            // removes the rest.
            plainCode = plainCode.Replace("<code>     ", "<code>");
            plainCode = plainCode.Replace("<code>    ", "<code>");
            plainCode = plainCode.Replace("<code>   ", "<code>");
            plainCode = plainCode.Replace("<code>  ", "<code>");
            plainCode = plainCode.Replace("<code> ", "<code>");

            // One line break right after the opening tag is then dropped, so the code box does not
            // begin with an empty line.
            plainCode = plainCode.Replace("<code>\r\n", "<code>");
            plainCode = plainCode.Replace("<code>\n", "<code>");


            // Allowed markup is swapped for placeholders framed by this marker so the blanket
            // encoding below cannot touch it, and is swapped back afterwards.
            String escape = "_____";
            plainCode = plainCode.Replace("<code>", escape + "code" + escape);
            plainCode = plainCode.Replace("</code>", escape + "/code" + escape);
            plainCode = plainCode.Replace("<br />", escape + "br /" + escape);
            plainCode = plainCode.Replace("<br>", escape + "br" + escape);

            // HTML comment delimiters are kept by the same placeholder scheme.
            plainCode = plainCode.Replace("<!--", escape + "|!--" + escape);
            plainCode = plainCode.Replace("-->", escape + "--|" + escape);

            foreach (var tag in AllowedHTMLTags)
            {
                plainCode = plainCode.Replace("<" + tag + ">", escape + tag + escape);
                plainCode = plainCode.Replace("</" + tag + ">", escape + "/" + tag +escape);
            }
            // Links survive only in this exact shape, <a href="http(s)://..." target="_new"> ... </a>;
            // angle brackets anywhere else in the link are encoded with the rest.
            plainCode = Regex.Replace(plainCode, @"<a href=(""https?://[^""<>]*""|'https?://[^'<>]*')\s+target=""_new"">", escape + "a href=" + escape + "${1} target=\"_new\">");
            plainCode = plainCode.Replace("target=\"_new\">", escape + "target=\"_new\"" + escape);
            plainCode = plainCode.Replace("</a>", escape + "/a" + escape);

            // Every angle bracket still present is encoded; example: "<b>x</b> a<b" was
            // "_____b_____x_____/b_____ a<b", becomes "..._____ a&lt;b" here and is restored to
            // "<b>x</b> a&lt;b".
            plainCode = plainCode.Replace("<", "&lt;");
            plainCode = plainCode.Replace(">", "&gt;");

            foreach (var tag in AllowedHTMLTags)
            {
                plainCode = plainCode.Replace(escape + tag + escape, "<" + tag + ">");
                plainCode = plainCode.Replace(escape + "/" + tag + escape, "</" + tag + ">");
            }
            plainCode = plainCode.Replace(escape + "|!--" + escape, "<!--");
            plainCode = plainCode.Replace(escape + "--|" + escape, "-->");

            // Restored code placeholders turn into a styled div, not a code element.
            plainCode = plainCode.Replace(escape + "code" + escape, @"<div class='codebox'>");
            plainCode = plainCode.Replace(escape + "/code" + escape, "</div>");
            plainCode = plainCode.Replace(escape + "br" + escape, "<br>");
            plainCode = plainCode.Replace(escape + "br /" + escape, "<br />");
            // Styling classes are added after the restore, only to bare tags; a table written with
            // attributes was already encoded above.
            plainCode = plainCode.Replace("<table>", "<table class='contenttable'>");
            plainCode = plainCode.Replace("<td>", "<td class='contenttd'>");
            plainCode = plainCode.Replace("<th>", "<th class='contentth'>");
            plainCode = plainCode.Replace("<p>", "<p class='contentp'>");
            plainCode = plainCode.Replace(escape + "a href=" + escape, "<a href=");
            plainCode = plainCode.Replace(escape + "target=\"_new\"" + escape, "target=\"_new\">");
            plainCode = plainCode.Replace(escape + "/a" + escape, "</a>");

            // Newlines become <br /> and carriage returns are dropped, so "a\r\nb" gives "a<br
            // />b"; tabs and double spaces become pairs of &nbsp; so indentation shows.
            if (convertLineReturn)
            {

                plainCode = plainCode.Replace("\t", "&nbsp;&nbsp;");
                plainCode = plainCode.Replace("\n", "<br />");
                plainCode = plainCode.Replace("\r", "");
                plainCode = plainCode.Replace("  ", "&nbsp;&nbsp;");
            }


            return plainCode;
        }

        public static String MakeHTMLSafe(String unsafeString)
        {
            // Unlike MakeHTMLReady, null and empty come back unchanged.
            if (String.IsNullOrEmpty(unsafeString))
                return unsafeString;
            // Unwanted characters are removed before escaping, and SecurityElement.Escape then
            // encodes <, >, &, " and ' as entities.
            unsafeString = SecurityElement.Escape(CleanInvalidXmlChars(unsafeString));
            // Breaks are inserted after escaping so the new tags stay markup, and apostrophes are
            // turned back into plain quotes; example: "a<b\r\nc's" gives "a&lt;b<br />c's".
            unsafeString = unsafeString.Replace("\r", "");
            unsafeString = unsafeString.Replace("\n", "<br />");
            unsafeString = unsafeString.Replace("&apos;", "'");
            return unsafeString;
        }

        private static String CleanInvalidXmlChars(string text)
        {
            // From xml spec valid chars: 
            // #x9 | #xA | #xD | [#x20-#xD7FF] | [#xE000-#xFFFD] | [#x10000-#x10FFFF]     
            // any Unicode character, excluding the surrogate blocks, FFFE, and FFFF.
            string re = @"[^\x09\x10\x0A\x0D\x20-\uD7FF\uE000-\uFFFD\uD800-\uDFFF]|[\uD800-\uDBFF](?![\uDC00-\uDFFF])|(?<![\uD800-\uDBFF])[\uDC00-\uDFFF]";
            // Characters matching the negated class are deleted first; each listed control
            // character and 0x7F still present is then replaced by a space rather than removed.
            return Regex.Replace(text, re, "").
                Replace((char)0x0010, ' ').
                Replace((char)0x0011, ' ').
                Replace((char)0x0012, ' ').
                Replace((char)0x0013, ' ').
                Replace((char)0x0014, ' ').
                Replace((char)0x0015, ' ').
                Replace((char)0x0016, ' ').
                Replace((char)0x0017, ' ').
                Replace((char)0x0018, ' ').
                Replace((char)0x0019, ' ').
                Replace((char)0x001A, ' ').
                Replace((char)0x001B, ' ').
                Replace((char)0x001C, ' ').
                Replace((char)0x001D, ' ').
                Replace((char)0x001E, ' ').
                Replace((char)0x001F, ' ').
                Replace((char)0x007F, ' '); ;
        }

        public static string MakeSafeId(String unsafeId)
        {
            if (String.IsNullOrEmpty(unsafeId))
                return unsafeId;
            // Starts from the HTML-safe form, so entities appear and are reduced by the steps
            // below; example: "a<b" becomes "a&lt;b", then losing & and ; gives "altb".
            unsafeId = ReportHelper.MakeHTMLSafe(unsafeId);
            // Separators become underscores and punctuation is dropped; example: "My List
            // (1).aspx" gives "My_List_1_aspx".
            unsafeId = unsafeId.Replace("/", "_");
            unsafeId = unsafeId.Replace(" ", "_");
            unsafeId = unsafeId.Replace("(", "");
            unsafeId = unsafeId.Replace(")", "");
            unsafeId = unsafeId.Replace(".", "_");
            unsafeId = unsafeId.Replace(",", "");
            unsafeId = unsafeId.Replace("=", "_");
            unsafeId = unsafeId.Replace("&", "");
            unsafeId = unsafeId.Replace("'", "");
            unsafeId = unsafeId.Replace(";", "");
            unsafeId = unsafeId.Replace(":", "");
            unsafeId = unsafeId.Replace("\"", "");
            return unsafeId;
        }

        /// <summary>
        /// Restores the allowed HTML tags in a string that has been encoded
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        internal static string ReplaceAllowedHTMLTags(string result)
        {
            return result;
        }
    }
}
