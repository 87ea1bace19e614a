/*
 * Suggests the Sealed attribute for every content type definition that omits it. Only presence is
 * tested, so a content type that writes Sealed as FALSE produces no finding. The notification
 * carries a summary of the content type element, and its severity defaults to Hidden.
 */
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Rules;
using OBNOZO.Sdk;

namespace OBNOZO.Rules.BestPractice
{
    /// <summary>
    /// Rule to check if ContentType define a 'Sealed' attribute prevent unintended
    /// changes to the ContentType.
    /// </summary>
    [RuleMetadata(typeof(BestPracticesGroup),
        CheckId = "SPC055202",
        DisplayName = "Consider setting attibute 'Sealed' to TRUE in ContentType to prevent changes by users",
        Description = "Setting the attribute 'Sealed' to TRUE prevents unintended changes of a ContentType by the user or administrator.",
        DefaultSeverity = Severity.Hidden,
        SharePointVersion = new[] { "12", "14", "15", "16" },
        Message = "Consider setting the attribute 'Sealed' in ContentType '{0}' and set the value to TRUE.",
        Resolution = "Add the attribute 'Sealed' with value TRUE to the ContentType. " +
        "\r\n<strong>Good Practice</strong> " +
        "\r\n<code><ContentType ID=\"0x0101...\" " +
        "\r\n   Name=\"MyContentType\" " +
        "\r\n<b>   Sealed=\"TRUE\" " +
        "\r\n</b>   <FieldRefs> " +
        "\r\n      ... " +
        "\r\n   </FieldRefs>   " +
        "\r\n</ContentType></code> " +
        "\r\n",
        Links = new[] { "ContentType Element (ContentType)", "https://msdn.microsoft.com/en-us/library/office/aa544268.aspx" }
        )]
    public class ConsiderSealedInContentType : Rule<ContentTypeDefinition>
    {
        public override void Visit(ContentTypeDefinition target, NotificationCollection notifications)
        {
            // SealedSpecified is false only when the attribute is missing from the ContentType
            // element.
            if (!target.SealedSpecified)
            {
                var message = string.Format(this.MessageTemplate(), target.ReadableElementName);
                // No attribute selector is passed. Instead, the element summary, expanded one
                // level with error highlighting, is attached, and suppression info comes from the
                // content type.
                this.Notify(target, message, target.GetSummary(string.Empty), notifications, target.GetSuppressMessageInfo());
            }
        }
    }
}
