/*
 * Reports code in an assembly that adds or removes features through the Features collection of a
 * SharePoint web application. Visit skips assemblies that do not reference SharePoint. It then
 * runs two independent searches through InternalDisposeCheck, one for Add and one for Remove, and
 * turns every instruction they return into a warning located at that instruction.
 */
using OBNOZO.Rules;
using OBNOZO.Rules.MemoryDisposal;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Extensions;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.Rules;
using System.Linq;
using Mono.Cecil;
using Mono.Cecil.Cil;

namespace OBNOZO.Rules.Supportability
{
  [RuleMetadata(typeof(SupportabilityGroup),
    CheckId = "SPC030222",
    DisplayName = "Do not activate WebApp features via code",
    Description = "Do not activate or deactivate features with WebApplication scope. " +
    "This operation should only be done by the farm administrator or should be part of a deployment script e.g. with PowerShell.",
    DefaultSeverity = Severity.Warning,
    SharePointVersion = new[] { "12", "14", "15", "16" },
    Message = "Do not activate a WebApp feature via code. Activate WebApp features during the deployment of a solution e.g. via PowerShell.",
    Resolution = "Remove the statement from the code and activate the WebApp feature during the deployment of the solution e.g. via PowerShell.")]
  public class DoNotActivateWebAppFeatures : Rule<AssemblyFile>
  {
    public override void Visit(AssemblyFile target, NotificationCollection notifications)
    {
      // do not activate WebApp features via code
      // 1. WebApplication.Features.Add
      // 2. WebApplication.Features.Remove

      if (!target.AssemblyReferencesSharePointAssembly())
        return;

      // The search gets the SPWebApplication type, the getter chain that leads to the collection
      // (only get_Features) and the method name Add. Each CodeInstruction it returns is one call
      // site to report.
      var addInvocations = InternalDisposeCheck.GetObjectsWhichHaveUnexpectedMethodsCalls(SharePointPermission.Anything, target, "Microsoft.SharePoint.Administration.SPWebApplication", new[] { "get_Features" }, "Add", true);
      foreach (CodeInstruction instruction in addInvocations)
      {
        // The message template has no placeholder, so string.Format returns it unchanged and
        // ignores the extra argument.
        var message = string.Format(this.MessageTemplate(), instruction.FormattedForMessage);
        this.Notify(target, message, instruction.ImproveSummary(target.GetSummary()), notifications, instruction.GetSuppressMessageInfo());
      }

      // This is the same search for Remove. An assembly that both adds and removes features gets
      // one notification per call site from each pass.
      var removeInvocations = InternalDisposeCheck.GetObjectsWhichHaveUnexpectedMethodsCalls(SharePointPermission.Anything, target, "Microsoft.SharePoint.Administration.SPWebApplication", new[] { "get_Features" }, "Remove", true);
      foreach (CodeInstruction instruction in removeInvocations)
      {
        var message = string.Format(this.MessageTemplate(), instruction.FormattedForMessage);
        this.Notify(target, message, instruction.ImproveSummary(target.GetSummary()), notifications, instruction.GetSuppressMessageInfo());
      }
    }
  }
}
