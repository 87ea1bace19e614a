/*
 * Reports every code access security policy item found in a solution package as an error, because
 * SharePoint 2013 ignores such policies and runs farm solution assemblies with full trust. The
 * framework passes each PolicyItemDefinition to Visit. The rule raises one notification per item
 * without looking at what the item contains, so a manifest with three policy items yields three
 * notifications.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Rules;
using System.Linq;

namespace OBNOZO.Rules.SP15Compatibility
{
    // The Message text has one placeholder, which matches the single argument Visit formats into
    // MessageTemplate.
    [RuleMetadata(typeof(SP15CompatibilityGroup),
             CheckId = "SPC150101",
             DisplayName = "Do not define CAS Policies",
             Description = "The assemblies in a farm solution in SharePoint 2010 could be deployed with Custom Access Security (CAS) policies. Such policies are ignored in SharePoint 2013; all assemblies in farm solutions in SharePoint 2013 run with full trust.",
             DefaultSeverity = Severity.ErrorShouldBeFixed,
             SharePointVersion = new[] { "12", "14", "15", "16" },
             Message = "Do not define CAS Policy '{0}'. CAS Policies are ignored in SharePoint 2013.",
             Resolution = "Remove CAS Policies from manifest.xml. See sample below:\r\n" +
                    "<code>" +
                    "<Solution SolutionId=\"...\" SharePointProductVersion=\"15.0\" xmlns=\"http://schemas.microsoft.com/sharepoint/\" > \r\n" +
                    "<b>" +
                    "   <!-- CodeAccessSecurity will be ignored in SP 2013 and can be removed --> \r\n" +
                    "   <CodeAccessSecurity> \r\n" +
                    "      <PolicyItem> \r\n" +
                    "         <PermissionSet class=\"NamedPermissionSet\" version=\"1\"> \r\n" +
                    "            <IPermission class=\"SharePointPermission\" version=\"1\" ObjectModel=\"True\" /> \r\n" +
                    "            ... \r\n" +
                    "         </PermissionSet> \r\n" +
                    "         <Assemblies> \r\n" +
                    "            <Assembly Name=\"MyCompany.Intranet.WebParts\" Version=\"3.3.0.0\" PublicKeyBlob=\"...\" /> \r\n" +
                    "         </Assemblies> \r\n" +
                    "      </PolicyItem> \r\n" +
                    "   </CodeAccessSecurity> \r\n" +
                    "</b>" +
                    "</Solution>" +
                    "</code>",
             Links = new[] { @"Build farm solutions in SharePoint 2013", @"http://msdn.microsoft.com/en-us/library/jj163902.aspx" })]
    public class DoNotDeployCASPolicies : Rule<PolicyItemDefinition>
    {
        // No condition is tested, so the mere presence of a policy item is the finding. The
        // notification goes away only when the item is removed from the manifest.
        public override void Visit(PolicyItemDefinition target, NotificationCollection notifications)
        {
            // The policy item's readable name fills the single placeholder, so the user sees which
            // policy item to remove.
            string message = string.Format(this.MessageTemplate(), target.ReadableElementName);
            // The notification is attached to the policy item, and the suppression info is read
            // from that same item.
            Notify(target, message, notifications, target.GetSuppressMessageInfo());
        }
    }
}
