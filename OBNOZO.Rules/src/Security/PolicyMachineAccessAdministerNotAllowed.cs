/*
 * Reports a CAS policy item whose permission set carries a Machine element with access set to
 * Administer. Visit flattens the raw IPermission content and filters it down to matching XML
 * elements. It raises at most one notification for the item, attached to its permission set.
 */
using System.Linq;
using System.Xml;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.Rules;

namespace OBNOZO.Rules.Security
{
    [RuleMetadata(typeof(SecurityGroup), CheckId = "SPC020602", DisplayName = "CAS Policy 'Maschine' with access='Administer' is not allowed",
        Description = "The CAS Policy 'Maschine' with access='Administer' is not allowed.",
        DefaultSeverity = Severity.High, SharePointVersion = new[] { "12", "14", "15", "16" },
        Message = "Unrestricted permission set '{0}' is not allowed.",
        Resolution = "Remove setting 'Unrestricted=true' from the permission set."
        )]
    public class PolicyMachineAccessAdministerNotAllowed : Rule<PolicyItemDefinition>
    {
        /// <summary>
        /// Visits a target.
        /// </summary>
        /// <param name="target">The target that will be visited.</param>
        /// <param name="notifications">A notification collection that will be filled with all notifications resulting from the visit.</param>
        public override void Visit(PolicyItemDefinition target, NotificationCollection notifications)
        {
            // Only entries that are XmlNode arrays are inspected; other entries are dropped by
            // OfType, and non-element nodes such as text or comments are skipped. The attribute
            // value must equal Administer exactly, since string.Equals is ordinal and
            // case-sensitive, and Any stops at the first hit.
            if (target.PermissionSet.IPermission.OfType<XmlNode[]>().SelectMany(b => b)
                  .OfType<XmlElement>()
                  .Where(
                      t =>
                      t.Name == "Machine" && t.Attributes["access"] != null &&
                      t.Attributes["access"].Value.Equals("Administer")).Any())
            {
                var message = string.Format(this.MessageTemplate(), target.PermissionSet.ReadableElementName, target.Parent.ReadableElementName);
                // The notification points at the permission set, while suppression info comes from
                // the policy item itself.
                Notify(target.PermissionSet, message, notifications, target.GetSuppressMessageInfo());
            }
        }
    }
}
