/*
 * Reports a policy item whose permission set contains a SharePointPermission with Impersonate set
 * to true. Visit checks each nested permission set of the item and emits one notification per
 * matching set. The message arguments name both the permission set and the item's parent.
 */
using System.Linq;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.Rules;

namespace OBNOZO.Rules.Security
{
    [RuleMetadata(typeof(SecurityGroup), CheckId = "SPC020603", DisplayName = "Policy Permission Impersonate not allowed",
        Description = "The CAS Policy for Microsoft.SharePoint.Security.SharePointPermission with settings Impersonate=true is not allowed.",
        DefaultSeverity = Severity.High, SharePointVersion = new[] { "12", "14", "15", "16" },
        Message = "Do not use 'Impersonate=true' in permission set '{0}'.",
        Resolution = "Remove setting 'Unrestricted=true' from the permission set."
        )]
    public class PolicyPermissionImpersonateNotAllowed : Rule<PolicyItemDefinition>
    {
        /// <summary>
        /// Visits a target.
        /// </summary>
        /// <param name="target">The target that will be visited.</param>
        /// <param name="notifications">A notification collection that will be filled with all notifications resulting from the visit.</param>
        public override void Visit(PolicyItemDefinition target, NotificationCollection notifications)
        {
            foreach (var pset in target.PermissionSet.PermissionSets)
            {
                // The Impersonate=true permission and the SharePointPermission class must both be
                // present in the same set; a set with only one of them is skipped.
                if (pset.ContainsPermission("Impersonate", "true") && pset.ContainsClass("Microsoft.SharePoint.Security.SharePointPermission"))
                {

                    var message = string.Format(this.MessageTemplate(), target.PermissionSet.ReadableElementName, target.Parent.ReadableElementName);
                    // The location is the item's permission set, but suppression info is read from
                    // the individual matching set.
                    Notify(target.PermissionSet, message, notifications,
                        pset.GetSuppressMessageInfo());
                }
            }
        }
    }
}
