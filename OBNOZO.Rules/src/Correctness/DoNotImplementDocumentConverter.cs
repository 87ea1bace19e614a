/*
 * Reports every document converter without any condition, as a finding under a customization
 * policy. Visit formats the converter's readable name and its feature's readable name into the
 * message and raises one notification per converter.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Rules;

namespace OBNOZO.Rules.Correctness
{
    /// <summary>
    /// The Info severity and the Remarks mark this as a policy rule to disable where it does not
    /// apply, and Resolution is left empty.
    /// </summary>
    [RuleMetadata(typeof(CustomizationPolicyGroup),
        CheckId = "SPC096301",
        DisplayName = "Do not implement DocumentConverter",
        Description = "Depending on the customization policy do not implement a DocumentConveter.",
        DefaultSeverity = Severity.Info,
        SharePointVersion = new[] {"12", "14", "15", "16" },
        Message = "Do not implement DocumentConverter '{0}' in Feature '{1}'.",
        Links = new[] { "Document Converter ", "http://msdn.microsoft.com/en-us/library/bb803492(v=office.12).aspx" },
        Remarks = "For customization rules it depends on the specific practices and guidelines of the target farm if the rules are valid or not. Disable the rule if it does not apply in your case.",
        Resolution = ""
    )]
    public class DoNotImplementDocumentConverter : Rule<DocumentConverterDefinition>
    {
        public override void Visit(DocumentConverterDefinition target, NotificationCollection notifications)
        {
            string message = string.Format(this.MessageTemplate(), target.ReadableElementName, target.ParentFeature.ReadableElementName);

            // The typed lambda selects the converter's Name as the location of the notification.
            this.Notify(target, message, notifications, (DocumentConverterDefinition t) => t.Name, target.GetSuppressMessageInfo());
        }
    }
}
