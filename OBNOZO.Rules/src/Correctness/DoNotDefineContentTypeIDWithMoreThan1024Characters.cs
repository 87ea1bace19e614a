/*
 * Reports a content type whose ID is longer than 1024 characters; each content type is checked on
 * its own.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Rules;

namespace OBNOZO.Rules.Correctness
{
    /// <summary>
    /// Verify that elements in ContentType do not exceed max length of 1024 characters.
    /// </summary>
    [RuleMetadata(typeof(CorrectnessGroup),
        CheckId = "SPC015201",
        DisplayName = "Do not define ContentType ID longer than 1024 characters",
        Description = "Content type IDs have a maximum length of 512 bytes. Because two hexadecimal characters can fit in " +
 "each byte, each content type ID has an effective maximum length of 1024 characters.",
        DefaultSeverity = Severity.Error,
        SharePointVersion = new string[] { "12", "14", "15", "16" }, Message = "ID of ContentType '{0}' exceeds limit of 1024 characters",
        Resolution = "Reduce the number of characters to less than 1024 characters in the ID of the ContentType.",
        Links = new string[] { 
        "Content Type IDs", "http://msdn.microsoft.com/en-us/library/aa543822.aspx" }
        )]
    public class DoNotDefineContentTypeIDWithMoreThan1024Characters : Rule<ContentTypeDefinition>
    {
        public override void Visit(ContentTypeDefinition target, NotificationCollection notifications)
        {
            // The comparison is strict: an ID of exactly 1024 characters passes and one of 1025 is
            // reported. The length counts the whole string, including the leading '0x' of a value
            // such as '0x0101'.
            if (target.ID.Length > 1024)
            {
                var message = string.Format(this.MessageTemplate(), target.ReadableElementName);
                // The notification points at the ID attribute.
                Notify(target, message, notifications, t => t.ID, target.GetSuppressMessageInfo());
            }
        }
    }
}
