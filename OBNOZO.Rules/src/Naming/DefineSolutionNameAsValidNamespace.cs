/*
 * Reports a solution whose name is not a namespace-style identifier, passing along a suggested
 * name built from it. IsValidNamespace walks the name with a flag that says whether the next
 * character must start a segment. IsSpecialTypeChar, which MakeNamespace shares, accepts separator
 * characters and sets that flag again.
 */
using System;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.Rules;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk;

namespace OBNOZO.Rules.Naming
{
    /// <summary>
    /// Rule implementation.
    /// </summary>
    [RuleMetadata(
        typeof(NamingGroup),
        CheckId = "SPC080101",
        DisplayName="Define Solution name as valid namespace",
        Description = "To make it easier to identify the correct wsp solution in the solution store the name of the solution should be a valid namespace (e.g. 'Company.Project.Components.wsp').",
        DefaultSeverity = Severity.Error,
        SharePointVersion = new[] { "12", "14", "15", "16" },
        Message = "Solution name '{0}' should be a valid namespace.",
        Resolution = "The name of the solution file should be a valid namespace (e.g. 'Company.ProjectName.Version.wsp')."
        )]
    public class DefineSolutionNameAsValidNamespace : Rule<SolutionDefinition>
    {
        public override void Visit(SolutionDefinition solution, NotificationCollection notifications)
        {
            // Name is read without a null check. An empty name fails validation.
            if (!IsValidNamespace(solution.Name))
            {
                var msg = string.Format(this.MessageTemplate(), solution.Name, MakeNamespace(solution.Name));
                this.Notify(solution, msg, notifications, solution.GetSuppressMessageInfo());
            }
        }

        // Spaces become dots, dots are kept, other characters that IsSpecialTypeChar accepts are
        // dropped, and the rest are kept as they are. "My Project-1.wsp" becomes
        // "My.Project1.wsp". A leading digit is kept, so the result is not guaranteed to pass
        // IsValidNamespace.
        private string MakeNamespace(string name)
        {
            var m = "";
            bool nextMustBeStartChar = true;
            for (int i = 0; i < name.Length; i++)
            {
                var c = name[i];
                if (c == ' ')
                {
                    m += '.';
                }
                else if (c == '.')
                {
                    m += '.';
                }
                else if (!IsSpecialTypeChar(c, ref nextMustBeStartChar))
                {
                    m += c.ToString();
                }
            }
            return m;
        }

        // Letters start or continue a segment. Digits, marks and connector punctuation may only
        // continue one, except that '_' may also start one. Any other character must be accepted
        // by IsSpecialTypeChar. So "My-Project.wsp" passes, "1Project.wsp" fails at its first
        // character, and "My Project.wsp" fails at the space.
        private bool IsValidNamespace(string value)
        {
            bool nextMustBeStartChar = true;
            // Without this check, the loop would accept the empty string.
            if (value.Length == 0)
                return false;
            for (int i = 0; i < value.Length; i++)
            {
                char c = value[i];
                switch (char.GetUnicodeCategory(c))
                {
                    case System.Globalization.UnicodeCategory.UppercaseLetter:
                    case System.Globalization.UnicodeCategory.LowercaseLetter:
                    case System.Globalization.UnicodeCategory.TitlecaseLetter:
                    case System.Globalization.UnicodeCategory.ModifierLetter:
                    case System.Globalization.UnicodeCategory.OtherLetter:
                    case System.Globalization.UnicodeCategory.LetterNumber:
                        nextMustBeStartChar = false;
                        break;
                    case System.Globalization.UnicodeCategory.NonSpacingMark:
                    case System.Globalization.UnicodeCategory.SpacingCombiningMark:
                    case System.Globalization.UnicodeCategory.DecimalDigitNumber:
                    case System.Globalization.UnicodeCategory.ConnectorPunctuation:
                        if (nextMustBeStartChar && c != '_')
                            return false;
                        nextMustBeStartChar = false;
                        break;
                    default:
                        // A separator sets the flag again, so in "My.1x" the '1' is rejected.
                        if (!IsSpecialTypeChar(c, ref nextMustBeStartChar))
                            return false;
                        break;
                }
            }
            return true;
        }

        // The listed characters return true and require the next character to start a segment. The
        // backtick returns true without changing the flag, and any other character returns false
        // with the flag left unchanged.
        private static bool IsSpecialTypeChar(char ch, ref bool nextMustBeStartChar)
        {
            switch (ch)
            {
                case '.':
                case '$':
                case ':':
                case '+':
                case ',':
                case '[':
                case ']':
                case '-':
                case '&':
                case '<':
                case '>':
                case '*':
                    nextMustBeStartChar = true;
                    return true;
                case '`':
                    return true;
                default:
                    return false;
            }
        }
    }
}
