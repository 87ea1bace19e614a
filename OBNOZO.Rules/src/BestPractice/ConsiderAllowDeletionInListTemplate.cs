/*
 * Suggests AllowDeletion for list templates that omit the attribute, but only for templates whose
 * parent is an element manifest reference. Only the attribute's presence is tested, so a template
 * that sets AllowDeletion to TRUE is not reported. One notification per template is attached to
 * the template itself.
 */
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Rules;
using OBNOZO.Sdk;

namespace OBNOZO.Rules.BestPractice
{
    /// <summary>
    /// Rule to check if ListTemplate have an AllowDeletion attribute set to FALSE to prevent deletion of the
    /// ListTemplate by the user or administrator.
    /// </summary>
    [RuleMetadata(typeof(BestPracticesGroup),
        CheckId = "SPC055504",
        DisplayName = "Consider setting attibute 'AllowDeletion' to FALSE in ListTemplate to prevent deletion by users",
        Description = "Setting the attribute 'AllowDeletion' to FALSE prevents unintended deletion of a ListTemplate by the user or administrator.",
        DefaultSeverity = Severity.Hidden,
        SharePointVersion = new[] { "12", "14", "15", "16" },
        Message = "Consider setting the attribute 'AllowDeletion' in ListTemplate '{0}' and set the value to FALSE.",
        Resolution = "Add the attribute 'AllowDeletion' with value FALSE to the ListTemplate. " +
        "\r\n<strong>Good Practice</strong> " +
        "\r\n<code><Elements xmlns=\"http://schemas.microsoft.com/sharepoint/\"> " +
        "\r\n   <ListTemplate  " +
        "\r\n      DisplayName=\"Announcements\"  " +
        "\r\n<b>      AllowDeletion=\"FALSE\"  " +
        "\r\n</b>      ... > " +
        "\r\n   </ListTemplate> " +
        "\r\n</Elements></code>",
        Links = new[] { "ListTemplate Element (List Template)", "https://msdn.microsoft.com/en-us/library/office/ms462947.aspx" }
        )]
    public class ConsiderAllowDeletionInListTemplate : Rule<ListTemplateDefinition>
    {
        public override void Visit(ListTemplateDefinition target, NotificationCollection notifications)
        {
            // Both conditions must hold. A template whose Parent is null or of any other type
            // fails the is-test and is skipped, whatever its attributes.
            if (target.Parent is ElementManifestReference &&
                !target.AllowDeletionSpecified)
            {
                // The message uses the readable element name of the template. Suppression info is
                // read from the template.
                var message = string.Format(this.MessageTemplate(), target.ReadableElementName);
                this.Notify(target, message, notifications, target.GetSuppressMessageInfo());
            }
        }
    }
}
