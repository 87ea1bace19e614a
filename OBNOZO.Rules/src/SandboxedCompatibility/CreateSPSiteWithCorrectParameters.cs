/*
 * Flags every call to an SPSite constructor in the assembly, whatever arguments it passes. The
 * arguments are not examined, so each hit only marks a call whose GUID or URL must be checked by
 * hand to resolve to the current site collection.
 */
namespace OBNOZO.Rules.SandboxedCompatibility
{
    using System.Linq;

    using OBNOZO.Sdk;
    using OBNOZO.Sdk.Model;
    using OBNOZO.Sdk.Model.Extensions;
    using OBNOZO.Sdk.Rules;

    /// <summary>
    /// Create SPSite with correct parameters.
    /// </summary>
    [RuleMetadata(
        typeof(SandboxedCompatibilityGroup),
        CheckId = "SPC100209",
        DisplayName = "Create SPSite with correct parameters", 
        Description = "A new SPSite can only be instantiated in sandboxed solutions if calling code conforms to certain restrictions on the parameters that are passed.",
        DefaultSeverity = Severity.CriticalWarning,
        SharePointVersion = new[] { "12", "14", "15", "16" },
        Message = "Ensure to instantiate new SPSite with correct parameter in {0}. The GUID or string that is passed to this constructor must resolve to the current site collection.",
        Resolution = "Ensure that the passed parameters resolves to the current site collection.",
        Links = new[]
                    { 
                        "Methods and Properties That Are Available with Restrictions",
                        "http://msdn.microsoft.com/en-us/library/ee537860.aspx#BKMK_AvailWithRestrictions"
                    })]
    public class CreateSPSiteWithCorrectParameters : Rule<AssemblyFile>
    {
        public override void Visit(AssemblyFile target, NotificationCollection notifications)
        {
            // All constructor overloads share the metadata name ".ctor", so every overload is
            // matched. The list is built once before any notification is raised.
            var list = target.MethodInvocationInstructions("Microsoft.SharePoint.SPSite", ".ctor").ToList();
            foreach (var instruction in list)
            {
                // The instruction's FormattedForMessage text fills the single '{0}' slot.
                string message = string.Format(this.MessageTemplate(), instruction.FormattedForMessage);
                // The summary is narrowed to the instruction, but suppression is read from the
                // target assembly, so it cannot be set for one call alone.
                // DoNotSetReadOnlyProperties, by contrast, reads suppression per instruction.
                this.Notify(target, message, instruction.ImproveSummary(target.GetSummary(true)), notifications, target.GetSuppressMessageInfo());
            }
        }
    }
}
