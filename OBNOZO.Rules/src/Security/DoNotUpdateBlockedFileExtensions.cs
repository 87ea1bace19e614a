/*
 * Reports every usage of SPWebApplication.BlockedFileExtensions in an assembly that also calls
 * SPPersistedObject.Update somewhere, because the list itself is not inspected for changes. Visit
 * first drops assemblies without a SharePoint reference. It then gathers the property-usage
 * instructions and emits one notification per instruction, each carrying the instruction's
 * formatted location and an improved summary.
 */
using System.Linq;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.Rules;

namespace OBNOZO.Rules.Security
{
    [RuleMetadata(typeof (SecurityGroup), CheckId = "SPC020201",
        DisplayName = "Do not update list of blocked extensions",
        Description =
            "The assembly should not access property Microsoft.SharePoint.Administration.SPWebApplication.BlockedFileExtensions and also update the web application. The rule assumes that the list of blocked file extensions has been changed by the code.",
        DefaultSeverity = Severity.High, SharePointVersion = new[] {"12", "14", "15", "16" },
        Message = "Do not access the list of blocked file extensions in {0}.",
        Resolution = "Remove calls to method Update() of Microsoft.SharePoint.Administration.SPWebApplication.BlockedFileExtensions.",
        Remarks = "The rule cannot check if the list of blocked file extensions 'Microsoft.SharePoint.Administration.SPWebApplication.BlockedFileExtensions' has been changed, because the list is a simple string list. But if Microsoft.SharePoint.Administration.SPWebApplication.Update is called in the same assembly it is assumed that the list may have changed "
        )]
    public class DoNotUpdateBlockedFileExtensions : Rule<AssemblyFile>
    {
        public override void Visit(AssemblyFile assembly, NotificationCollection notifications)
        {
            // Assemblies that do not reference SharePoint are skipped before any instruction scan.
            if (!assembly.AssemblyReferencesSharePointAssembly())
            {
                return;
            }

            var instructions =
                assembly.PropertyUsages("Microsoft.SharePoint.Administration.SPWebApplication", "BlockedFileExtensions");
            foreach (var instruction in instructions)
            {

                // The Update check spans the whole assembly, not the method holding the usage, and
                // gives the same answer on every pass. With no Update call anywhere, nothing is
                // reported. For example, three usages and one Update call yield three
                // notifications.
                if (!assembly.MethodInvocations("Microsoft.SharePoint.Administration.SPPersistedObject", "Update").Any())
                    continue;

                var message = string.Format(this.MessageTemplate(), instruction.FormattedForMessage);
                Notify(assembly, message,
                    instruction.ImproveSummary(assembly.GetSummary(true)), notifications,
                    instruction.GetSuppressMessageInfo());
            }
        }
    }
}
