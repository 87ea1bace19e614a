/*
 * Reports every type in an assembly that derives from Microsoft.SharePoint.SPFeatureReceiver, with
 * one error per type. Each notification is attached to the assembly, with the summary and the
 * suppression info taken from the derived type.
 */
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.Rules;

namespace OBNOZO.Rules.Customization
{
    using OBNOZO.Sdk;
    using OBNOZO.Sdk.Model;

    /// <summary>
    /// Rule implementation.
    /// </summary>
    [RuleMetadata(
        typeof(CustomizationPolicyGroup),
        CheckId = "SPC090205",
        DisplayName = "Do not implement FeatureReceiver",
        Description = "The assembly should not types inherited from 'Microsoft.SharePoint.SPFeatureReceiver'.",
        DefaultSeverity = Severity.Error,
        SharePointVersion = new[] { "12", "14", "15", "16" },
        Message = "Do not implement FeatureReceiver in type '{0}'.",
            Resolution = "Do not inherit types from 'Microsoft.SharePoint.SPFeatureReceiver'.",
                        Remarks = "For customization rules it depends on the specific practices and guidelines of the target farm if the rules are valid or not. Disable the rule if it does not apply in your case.",
        Links = new[]
        {
            "Feature Event Receiver", "http://msdn.microsoft.com/en-us/library/bb862634(v=office.12).aspx"
        }
        )]
    public class DoNotImplementFeatureReceiver : Rule<AssemblyFile>
    {
        public override void Visit(AssemblyFile assembly, NotificationCollection notifications)
        {
            // The base class is named by its full name string. Each result becomes one
            // notification, and an assembly with no such type gets none.
            var types = assembly.TypesThatDerivesFromType("Microsoft.SharePoint.SPFeatureReceiver");
            foreach (var type in types)
            {
                // {0} receives the type's Name, and the assembly's readable name is passed after
                // it.
                var msg = string.Format(this.MessageTemplate(), type.Name, assembly.ReadableElementName);
                this.Notify<AssemblyFile>(assembly, msg, type.ImproveSummary(assembly.GetSummary()), notifications, type.GetSuppressMessageInfo());
            }
        }
    }
}
