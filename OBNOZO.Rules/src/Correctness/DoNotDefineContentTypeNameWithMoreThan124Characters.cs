/*
 * Reports a content type whose Name is longer than 124 characters or contains a sequence from a
 * fixed forbidden list. A null or empty name is not checked at all.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Rules;
using System;

namespace OBNOZO.Rules.Correctness
{
    /// <summary>
    /// Verify that elements of type ContentType are smaller than 124 characters.
    /// </summary>
    [RuleMetadata(typeof(CorrectnessGroup),
        CheckId = "SPC015205",
        DisplayName = "Do not define ContentType Name longer than 124 characters",
        Description = "Length of attribute 'Name' in content types is limited to 124 characters. " +
 "The name itself cannot be longer than 128 characters and cannot contain the characters \\ / : * ? \" # % < > { } | ~ &, two consecutive periods (..), or special characters such as a tab.",
        DefaultSeverity = Severity.Error,
        SharePointVersion = new string[] { "12", "14", "15", "16" }, Message = "ContentType name '{0}' is not valid.",
        Resolution = "The ContentType exceeds the length of 124 characters or contains not allowed characters."
        )]
    public class DoNotDefineContentTypeNameWithMoreThan124Characters : Rule<ContentTypeDefinition>
    {
        public override void Visit(ContentTypeDefinition target, NotificationCollection notifications)
        {
            if (!string.IsNullOrEmpty(target.Name))
            {
                // Length is tested first, so a 125-character name is reported even when it is a
                // resource token. A name of exactly 124 characters passes the length test.
                if (target.Name.Length > 124 || NameContainsIllegalCharacters(target.Name))
                {
                    var message = string.Format(this.MessageTemplate(), target.ReadableElementName);
                    Notify(target, message, notifications, t => t.Name, target.GetSuppressMessageInfo());
                }
            }
        }

        // Returns true on the first forbidden sequence found, scanning the list in order.
        private bool NameContainsIllegalCharacters(string contentTypeName)
        {
            // Names beginning with '$Resources:' are exempt from the character scan, because the
            // prefix itself contains a colon that the list would otherwise reject.
            if (contentTypeName.StartsWith("$Resources:"))
            {
                return false;
            }
            // Single characters and the two-character sequence '..' are matched as substrings,
            // along with line breaks, tabs and null characters. For example, 'Sales/Orders' and
            // 'Q1..Q2' are both rejected.
            foreach (string str in new string[] { @"\", "/", ":", "*", "?", "\"", "#", "%", "<", ">", "{", "}", "|", "~", "&", "..", "\n", "\t", "\r", "\0" })
            {
                if (contentTypeName.Contains(str))
                {
                    return true;
                }
            }

            return false;
        }
    }
}
