/*
 * Flags list templates as informational customization-policy findings, but only those reached
 * through an element manifest whose parent is a Feature, because the message must name that
 * Feature.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Rules;

namespace OBNOZO.Rules.Correctness
{
    [RuleMetadata(typeof(CustomizationPolicyGroup),
        CheckId = "SPC095501",
        DisplayName = "Do not implement ListDefinition",
        Description = "Depending on the customization policy do not implement a ListDefinition. ",
        DefaultSeverity = OBNOZO.Sdk.Severity.Informational,
        SharePointVersion = new[] { "12", "14", "15", "16" },
        Message = "Do not implement ListTemplate '{0}' in Feature '{1}'.",
        Remarks = "For customization rules it depends on the specific practices and guidelines of the target farm if the rules are valid or not. Disable the rule if it does not apply in your case.",
        Resolution = "",
        Links = new[] { "List Definition", "http://msdn.microsoft.com/en-us/library/bb862047(v=office.12).aspx" })]
    public class DoNotImplementListTemplate : Rule<ListTemplateDefinition>
    {
        public override void Visit(ListTemplateDefinition target, NotificationCollection notifications)
        {
            // A template whose Parent is not an ElementManifestReference is passed over with no
            // notification.
            if (target.Parent is ElementManifestReference)
            {
                // A manifest without a parent feature gives null, and the null check below then
                // ends the visit without reporting anything.
                var feature = (target.Parent as ElementManifestReference).Parent;
                if (feature != null)
                {
                    string message = string.Format(this.MessageTemplate(), target.ReadableElementName, feature.ReadableElementName);
                    // The t => t.Name selector ties the finding to the template's Name.
                    Notify(target, message, notifications, t => t.Name, target.GetSuppressMessageInfo());
                }
            }
        }
    }
}
