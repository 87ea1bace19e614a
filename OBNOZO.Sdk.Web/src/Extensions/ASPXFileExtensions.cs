/*
 * Scans a markup file's comment-stripped lines with regular expressions and turns each matching
 * directive into a tag object holding the source file and a 1-based line number. Each method makes
 * its own pass over the lines with the same split-and-match steps and returns a new list.
 * GetASCXControlTags first runs GetASPXAssemblyTags, so every control tag can carry the first
 * assembly found.
 */
using System;
using System.Collections.Generic;
using System.Linq;
namespace OBNOZO.Sdk.Web.Extensions
{
    using System.Text.RegularExpressions;
    public static class ASPXFileExtensions
    {
        public static IEnumerable<ASPXRegisterTag> GetASPXRegisterTags(this HTMLParsableFile sourcefile)
        {
            var tags = new List<ASPXRegisterTag>();
            // Starts at 1 and goes up once per line after that line's matches are handled, so all
            // tags from one line share a number. The count follows the comment-stripped sequence.
            int ln = 1;
            foreach (var line in sourcefile.FileContentLinesWithoutComments)
            {
                var l = line;
                // A line break goes before each directive opener because . in these patterns does
                // not match the newline character. This keeps one match from running across two
                // directives written on the same line.
                l = l.Replace("<%@", Environment.NewLine + "<%@");
                // IgnorePatternWhitespace drops the literal spaces from the pattern, so it reads
                // as Register.*Assembly. IgnoreCase also accepts ASSEMBLY=. The greedy capture
                // ends at the last quote that still has %> after it in the segment.
                var reg = new Regex(@"<%@.*Register .* Assembly=""(?<assemblyName>.*)"".*%>", RegexOptions.IgnoreCase | RegexOptions.IgnorePatternWhitespace | RegexOptions.RightToLeft);
                var ms = reg.Matches(l);
                foreach (Match m in ms)
                {
                    var tag = new ASPXRegisterTag();
                    tag.HTMLParsableFile = sourcefile;
                    tag.LineNumber = ln;
                    var g = m.Groups["assemblyName"];
                    tag.Assembly = g.Value;
                    var reg2 = new Regex("Namespace=\"(?<namespace>.*)\"[\\s]\\b", RegexOptions.IgnoreCase | RegexOptions.IgnorePatternWhitespace | RegexOptions.RightToLeft);
                    // Namespace gets only the named group from the text that reg2 matches inside
                    // the directive.
                    tag.Namespace = reg2.Match(m.Value).Groups["namespace"].Value;
                    tags.Add(tag);
                }
                ln++;
            }
            return tags;
        }

        public static IEnumerable<ASPXAssemblyTag> GetASPXAssemblyTags(this HTMLParsableFile sourcefile)
        {
            var tags = new List<ASPXAssemblyTag>();
            int ln = 1;
            foreach (var line in sourcefile.FileContentLinesWithoutComments)
            {
                var l = line;
                l = l.Replace("<%@", Environment.NewLine + "<%@");
                // Matches Assembly directives by their Name attribute. With spaces ignored, the
                // word Assembly only has to appear somewhere before Name.
                var reg = new Regex(@"<%@.*Assembly .* Name=""(?<assemblyName>.*)"".*%>", RegexOptions.IgnoreCase | RegexOptions.IgnorePatternWhitespace | RegexOptions.RightToLeft);
                var ms = reg.Matches(l);
                foreach (Match m in ms)
                {
                    var tag = new ASPXAssemblyTag();
                    tag.HTMLParsableFile = sourcefile;
                    tag.LineNumber = ln;
                    var g = m.Groups["assemblyName"];
                    tag.Assembly = g.Value;
                    var reg2 = new Regex("Namespace=\"(?<namespace>.*)\"[\\s]\\b", RegexOptions.IgnoreCase | RegexOptions.IgnorePatternWhitespace | RegexOptions.RightToLeft);
                    // The same namespace lookup as in GetASPXRegisterTags, applied to the Assembly
                    // directive text.
                    tag.Namespace = reg2.Match(m.Value).Groups["namespace"].Value;
                    tags.Add(tag);
                }
                ln++;
            }
            return tags;
        }

        public static IEnumerable<ASPXRegisterControl> GetASPXRegisterControlTags(this HTMLParsableFile sourcefile)
        {
            var tags = new List<ASPXRegisterControl>();
            int ln = 1;
            foreach (var line in sourcefile.FileContentLinesWithoutComments)
            {
                var l = line;
                l = l.Replace("<%@", Environment.NewLine + "<%@");
                // Same directive shape as GetASPXRegisterTags but keyed on src. A Register
                // directive that names both an assembly and a source file is therefore reported by
                // both methods.
                var reg = new Regex(@"<%@.*Register .* src=""(?<controlname>.*)"".*%>", RegexOptions.IgnoreCase | RegexOptions.IgnorePatternWhitespace | RegexOptions.RightToLeft);
                var ms = reg.Matches(l);
                foreach (Match m in ms)
                {
                    var tag = new ASPXRegisterControl();
                    tag.HTMLParsableFile = sourcefile;
                    tag.LineNumber = ln;
                    var g = m.Groups["controlname"];
                    tag.Src = g.Value;
                    tags.Add(tag);
                }
                ln++;
            }
            return tags;
        }

        public static IEnumerable<ASPXPageTag> GetASPXPageTags(this HTMLParsableFile sourcefile)
        {
            var tags = new List<ASPXPageTag>();
            int ln = 1;
            foreach (var line in sourcefile.FileContentLinesWithoutComments)
            {
                var l = line;
                l = l.Replace("<%@", Environment.NewLine + "<%@");
                var reg = new Regex(@"<%@.*Page .* Inherits=""(?<assemblyName>.*)"".*%>", RegexOptions.IgnoreCase | RegexOptions.IgnorePatternWhitespace | RegexOptions.RightToLeft);
                var ms = reg.Matches(l);
                foreach (Match m in ms)
                {
                    var inherits = m.Groups["assemblyName"].Value;
                    // Only Inherits values with a comma produce a tag. For example,
                    // Inherits="Shop.Cart, ShopWeb" gives Class Shop.Cart and Assembly ShopWeb,
                    // while Inherits="Shop.Cart" gives no tag.
                    if (inherits.Contains(","))
                    {
                        // Splits at the first comma only, so later commas, such as version parts,
                        // stay in the assembly text.
                        var c = inherits.Substring(0, inherits.IndexOf(",", StringComparison.InvariantCultureIgnoreCase)).Trim();
                        var ass = inherits.Substring(inherits.IndexOf(",", StringComparison.InvariantCultureIgnoreCase) + 1).Trim();
                        var tag = new ASPXPageTag();
                        tag.HTMLParsableFile = sourcefile;
                        tag.LineNumber = ln;
                        tag.Class = c;
                        tag.Assembly = ass;
                        tags.Add(tag);
                    }
                }
                ln++;
            }
            return tags;
        }


        public static IEnumerable<ASCXControlTag> GetASCXControlTags(this HTMLParsableFile sourcefile)
        {
            var tags = new List<ASCXControlTag>();
            var defaultAssembly = "";
            // Makes a full extra pass over the file to find Assembly directives. The first one's
            // AssemblyName is applied to every control tag, and defaultAssembly stays unset when
            // the file has none.
            var assemblyTags = sourcefile.GetASPXAssemblyTags();
            if (assemblyTags.Any())
            {
                defaultAssembly = assemblyTags.First().AssemblyName;
            }
            int ln = 1;
            foreach (var line in sourcefile.FileContentLinesWithoutComments)
            {
                var l = line;
                l = l.Replace("<%@", Environment.NewLine + "<%@");
                var reg = new Regex(@"<%@.*Control .* Inherits=""(?<assemblyName>.*)"".*%>", RegexOptions.IgnoreCase | RegexOptions.IgnorePatternWhitespace | RegexOptions.RightToLeft);
                var ms = reg.Matches(l);
                foreach (Match m in ms)
                {
                    // Unlike page tags, the Inherits value is kept whole, commas included.
                    var inherits = m.Groups["assemblyName"].Value;
                    var tag = new ASCXControlTag();
                    tag.HTMLParsableFile = sourcefile;
                    tag.LineNumber = ln;
                    tag.Class = inherits;
                    tag.Assembly = defaultAssembly;
                    tags.Add(tag);
                }
                ln++;
            }
            return tags;
        }
    }
}
