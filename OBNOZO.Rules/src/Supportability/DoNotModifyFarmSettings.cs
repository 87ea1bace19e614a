/*
 * Reports code that changes the SharePoint farm through SPFarm, in three passes over the assembly.
 * The first pass finds invocations of public SPFarm methods and the second finds assignments to
 * public SPFarm properties. The third finds calls to inherited methods on the object obtained from
 * SPFarm.Local. All three name lists come from SPFarmHelper, every hit becomes a warning, and
 * assemblies without a SharePoint reference are skipped before any search.
 */
using OBNOZO.Rules;
using OBNOZO.Rules.MemoryDisposal;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Extensions;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.Rules;
using OBNOZO.Sdk.Helpers;
using System.Linq;

namespace OBNOZO.Rules.Supportability
{
  [RuleMetadata(typeof(SupportabilityGroup),
    CheckId = "SPC030211",
    DisplayName = "Do not modify Farm settings via code",
    Description = "Do not change properties of the SPFarm object and do not call methods that modify the SPFarm configuration. " +
    "Such changes should be done only by the farm administrator or should be part of a deployment script e.g. with PowerShell.",
    DefaultSeverity = Severity.Warning,
    SharePointVersion = new[] { "12", "14", "15", "16" },
    Message = "Do not call {0} {1} of SPFarm in {2}.",
    Resolution = "Remove the statement from the solution. Better modify Farm settings during the deployment of a solution e.g. via PowerShell."
    )]
  public class DoNotModifyFarmSettings : Rule<AssemblyFile>
  {
    public override void Visit(AssemblyFile target, NotificationCollection notifications)
    {
      // Rule asserts the fact that no method modify the farm settings on the server.

      if (!target.AssemblyReferencesSharePointAssembly())
        return;

      // add public method access findings for SPFarm
      foreach (string methodName in SPFarmHelper.GetPublicMethods())
      {
        // ToList runs the search for this name once before notifying. Each matching call site
        // gives its own warning, so two calls to the same method in different places produce two
        // warnings.
        foreach (CodeInstruction instruction in target.MethodInvocationInstructions("Microsoft.SharePoint.Administration.SPFarm", methodName).ToList())
        {
          // Fills 'Do not call {0} {1} of SPFarm in {2}.' with the kind, the member name and the
          // instruction's formatted location.
          var message = string.Format(this.MessageTemplate(), "method", methodName, instruction.FormattedForMessage);
          this.Notify(target, message, instruction.ImproveSummary(target.GetSummary()), notifications, instruction.GetSuppressMessageInfo());
        }
      }

      // add property setting findings for SPFarm
      foreach (string propName in SPFarmHelper.GetPublicPropertySetters())
      {
        // Property assignments are looked up by type and plain property name, and that name is
        // what appears after 'property' in the message.
        foreach (CodeInstruction instruction in target.PropertySettings("Microsoft.SharePoint.Administration.SPFarm", propName).ToList())
        {
          var message = string.Format(this.MessageTemplate(), "property", propName, instruction.FormattedForMessage);
          this.Notify(target, message, instruction.ImproveSummary(target.GetSummary()), notifications, instruction.GetSuppressMessageInfo());
        }
      }

      // add inherited method access findings for SPFarm.Local
      foreach (string methodName in SPFarmHelper.GetPublicInheritedMethods())
      {
        // This pass hands the get_Local getter to the search, which ties the inherited method
        // calls to the object obtained from SPFarm.Local.
        foreach (CodeInstruction instruction in InternalDisposeCheck.GetObjectsWhichHaveUnexpectedMethodsCalls(SharePointPermission.Anything, target, "Microsoft.SharePoint.Administration.SPFarm", "get_Local", methodName, true).ToList())
        {
          var message = string.Format(this.MessageTemplate(), "method", methodName, instruction.FormattedForMessage);
          this.Notify(target, message, instruction.ImproveSummary(target.GetSummary()), notifications, instruction.GetSuppressMessageInfo());
        }
      }
    }
  }
}
