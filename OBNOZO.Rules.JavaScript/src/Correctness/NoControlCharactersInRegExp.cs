/*
 * Reports regular expression literals whose pattern text contains a hexadecimal escape of a
 * control character (\x00 to \x1f).
 * After globally ignored files are skipped, the raw pattern of every RegExpLiteral node is tested
 * with a .NET regular expression. Each hit produces one notice with line details and suppression
 * info.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Helpers;
using OBNOZO.Sdk.JavaScript;
using OBNOZO.Sdk.JavaScript.AjaxMin;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Rules;
using System.Linq;
using System.Text.RegularExpressions;

namespace OBNOZO.Rules.JavaScript.Correctness
{
    /// <summary>
    /// Disallow control characters in regular expressions.
    /// </summary>
    [RuleMetadata(typeof(CorrectnessGroup),
       CheckId = "SPC018904",
       DisplayName = "Consider to disallow Controls Characters in Regular Expressions",
       Description = @"Control characters are special, invisible characters in the ASCII range 0-31. These characters are rarely used in JavaScript strings so a regular expression containing these characters is most likely a mistake.",
       DefaultSeverity = Severity.Error,
       SharePointVersion = new[] { "12", "14", "15", "16" },
       Message = "Check the RegExp expression '{0}', as it contains a control character in file '{1}'",
       Resolution = @"<strong>Bad Practice</strong>
<code>var regexPattern = /\x21/</code>
<strong>Good Practice</strong>
<code>// Actually trying to match an encoded hexidecimal value in the textvar regexPattern = /\\x21/</code>",
Links = new[] { "Disallow Controls Characters in Regular Expressions (no-control-regex)", "http://eslint.org/docs/rules/no-control-regex.html" }
)]
    public class NoControlCharactersInRegExp : Rule<JavaScriptFile>
    {
        public override void Visit(JavaScriptFile target, NotificationCollection notifications)
        {
            if (JavaScriptHelper.IsGloballyIgnoredJavaScriptFile(target.FileName)) return;

            // OfType both filters and casts, so re.Pattern is reachable below without a separate
            // Cast step.
            var regEx = target.AstAsEnumerable.OfType<RegExpLiteral>();

            // The search needs a backslash, a lowercase x and a two-digit hex value from 00 to 1f.
            // Hex digits match in either case: /\x1f/ and /\x1F/ both match.
            // Only values 00 to 1f count, so /\x21/ does not match.
            var regExWithControlChars = regEx.Where(re => Regex.Match(re.Pattern, @"\\x[01][a-fA-F0-9]").Success);

            foreach (var rer in regExWithControlChars)
            {
                var ls = target.GetSummaryWithLineNumbers(rer);
                var msg = string.Format(this.MessageTemplate(), RuleResourceHelper.GetNotificationContext(rer), target.ReadableElementName);
                Notify(target, msg, ls, notifications, RuleResourceHelper.GetSuppressMessageInfo(rer));
            }
        }
    }
}
