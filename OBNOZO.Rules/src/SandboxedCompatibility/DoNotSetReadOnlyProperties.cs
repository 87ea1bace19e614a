/*
 * Reports code that writes any of a fixed set of SharePoint properties. Each pair holds a type's
 * full name and a property name, from which Visit builds the setter method name and finds every
 * call to it in the assembly. Reading those properties is therefore never flagged.
 */
namespace OBNOZO.Rules.SandboxedCompatibility
{
    using System.Linq;

    using OBNOZO.Sdk;
    using OBNOZO.Sdk.Model;
    using OBNOZO.Sdk.Model.Extensions;
    using OBNOZO.Sdk.Rules;

    /// <summary>
    /// Do not set read-only properties of SharePoint objects.
    /// </summary>
    [RuleMetadata(
        typeof(SandboxedCompatibilityGroup),
        CheckId = "SPC100211",
        DisplayName = "Do not set Read-Only Properties",
        Description = "Some properties of SharePoint objects are read/write in farm solutions, but are read-only in sandboxed solutions.",
        DefaultSeverity = Severity.Warning,
        SharePointVersion = new[] { "12", "14", "15", "16" },
        Message = "Do not set the value of property '{0}.{1}' in '{2}'. The property is read-only in sandboxed solutions.",
        Resolution = "Remove the call to the read-only property.",
        Links = new[]
                    { 
                        "Methods and Properties That Are Available with Restrictions",
                        "http://msdn.microsoft.com/en-us/library/ee537860.aspx#BKMK_AvailWithRestrictions"
                    })]
    public class DoNotSetReadOnlyProperties : Rule<AssemblyFile>
    {
        /// <summary>
        /// Properties that are read-only for sandboxed code.
        /// </summary>
        private string[][] readonlyProperties =
            {
               new[] { "Microsoft.SharePoint.SPSite", "Owner" }, 
               new[] { "Microsoft.SharePoint.SPSite", "PortalName" }, 
               new[] { "Microsoft.SharePoint.SPSite", "PortalUrl" }, 
               new[] { "Microsoft.SharePoint.SPSite", "SecondaryContact" }, 
               new[] { "Microsoft.SharePoint.SPUser", "Email" }, 
               new[] { "Microsoft.SharePoint.SPWeb", "AnonymousPermMask64" }, 
               new[] { "Microsoft.SharePoint.SPWeb", "Author" }, 
               new[] { "Microsoft.SharePoint.SPWeb", "Created" }, 
               new[] { "Microsoft.SharePoint.SPWeb", "LastItemModifiedDate" }
            };

        /// <inheritdoc/>
        public override void Visit(AssemblyFile target, NotificationCollection notifications)
        {
            // Pairs are checked in table order, so notifications come grouped by property. Adding
            // a restricted property only needs a new pair in the table.
            foreach (var p in this.readonlyProperties)
            {
                // A property setter is a method named "set_" plus the property name. For example,
                // the pair ["Microsoft.SharePoint.SPWeb", "Author"] searches for calls to
                // set_Author on Microsoft.SharePoint.SPWeb.
                var list = target.MethodInvocationInstructions(p[0], "set_" + p[1]).ToList();
                foreach (var instruction in list)
                {
                    // p[0] and p[1] fill the type and property slots, and the calling
                    // instruction's formatted text fills the third.
                    string message = string.Format(this.MessageTemplate(), p[0], p[1], instruction.FormattedForMessage);
                    // Suppression is read per instruction, so one call can be suppressed without
                    // hiding other writes to the same property.
                    this.Notify(target, message, instruction.ImproveSummary(target.GetSummary(true)), notifications, instruction.GetSuppressMessageInfo());
                }
            }
        }
    }
}
