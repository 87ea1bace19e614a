/*
 * Reports every line of an ASPX or master page that holds two or more '<%@' directive openers,
 * such as two Register tags on one line. Visit walks the lines with a 1-based counter and asks the
 * helper about each line, so each offending line yields its own notification with its line number.
 */
using System;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Assembly;
using OBNOZO.Sdk.Web;

namespace OBNOZO.Rules.Design
{
    [RuleMetadata(
            typeof(DesignGroup),
            CheckId = "SPC046901",
            DisplayName = "Do not write in ASPX Pages 'Register' tags in a single line",
            Description = "ASPX pages should write the Register tag in separate lines to improve readability of the code.",
            DefaultSeverity = Severity.Warning,
            SharePointVersion = new[] { "14", "15", "16" },
            Message = "Write 'Register' tag in separate lines in page '{0}'.",
            Resolution = "The ASPX page should write Register tag in separate lines to improve readability of the code.")]
    public class ASPXPageShouldProvideRegisterTagsInSeparateLines : Sdk.Rules.Rule<ASPXFile>
    {
        public override void Visit(ASPXFile file, NotificationCollection notifications)
        {
            // The rule is typed to ASPXFile, but only the '.aspx' and '.master' extensions are
            // checked. The comparison ignores case, so '.ASPX' counts and any other extension
            // produces nothing.
            if (file.FileExtension.Equals(".aspx", StringComparison.CurrentCultureIgnoreCase) ||
               file.FileExtension.Equals(".master", StringComparison.CurrentCultureIgnoreCase))
            {   
                string[] codeLines = file.FileContentLines;

                int lineNumber = 1;

                foreach( string line in codeLines )
                {
                    if (LineContainsStringMultipleTimes(line, "<%@"))
                    {
                        string message = string.Format(this.MessageTemplate(), file.ReadableElementName);

                        this.Notify(file, message, file.GetSummaryWithLineInfo(lineNumber, 0), notifications, file.GetSuppressMessageInfo());
                    }

                    lineNumber++;
                }
            }
        }

        private bool LineContainsStringMultipleTimes(string line, string searchString)
        {
            // Splitting with a limit of 3 yields at most three parts, which is enough to tell one
            // occurrence from two. '<%@ A %><%@ B %>' gives three parts, so 3 - 1 = 2 > 1 returns
            // true, while a single '<%@' gives two parts and returns false.
            if (line.Split( new string[]{searchString}, 3, StringSplitOptions.None ).Length - 1 > 1)
            {
                return true;
            }

            return false;
        }
    }
}
