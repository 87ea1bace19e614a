/*
 * Reports each instruction that sets SPList.AllowEveryoneViewItems in an assembly that references
 * SharePoint. Visit checks the reference first, then iterates the property settings found for that
 * type and property. It raises one notification per instruction.
 */
using System.Diagnostics.CodeAnalysis;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Rules;

namespace OBNOZO.Rules.Security
{
    /// <summary>
    /// Run code in assemblies with property ListAllowEveryoneViewItems set to true.
    /// </summary>
    [RuleMetadata(typeof(SecurityGroup), CheckId = "SPC020205"
        , DisplayName = "Do not set 'AllowEveryoneViewItems' for SPList to TRUE", Description = "The property ListAllowEveryoneViewItems of the SPList object should not be set to true, as it allows every authenticated user of the web application to access the list items when the URL is known."
        , DefaultSeverity = Severity.Error
        , Message = "Do not set 'SPList.AllowEveryoneViewItems' to TRUE in {0}."
        , Resolution = "The property ListAllowEveryoneViewItems of the SPList object should not be set to true, as it allows every authenticated user of the web application to access the list items when the URL is known."
        , SharePointVersion = new[] { "12", "14", "15", "16" }
        )]
    public class DoNotSetSPListAllowEveryoneViewItemsToTrue : Rule<AssemblyFile>
    {
        #region IVisitor Members

        public override void Visit(AssemblyFile target, NotificationCollection notifications)
        {
            // An assembly with no SharePoint reference ends the visit at once.
            if (!target.AssemblyReferencesSharePointAssembly())
            {
                return;
            }

            // Every setting found counts separately, so two settings in one method give two
            // notifications.
            foreach (var instruction in target.PropertySettings("Microsoft.SharePoint.SPList", "AllowEveryoneViewItems"))
            {
                var message = string.Format(this.MessageTemplate(), instruction.FormattedForMessage);

                // The summary and suppression info come from the instruction, while the
                // notification is attached to the assembly.
                base.Notify(target, message, instruction.ImproveSummary(target.GetSummary(true)), notifications, instruction.GetSuppressMessageInfo());
            }
        }

        #endregion
    }
}
