/*
 * Scans a compiled assembly for classes deriving from SPJobDefinition and raises a warning for
 * each call they make to an SPJobDefinition constructor that takes an SPService parameter. Visit
 * runs once per AssemblyFile and skips assemblies without a SharePoint reference. Each
 * notification is built from the rule's message template and the offending type's full name.
 */
using System.Linq;
using ICSharpCode.NRefactory.CSharp;
using Mono.Cecil;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.Rules;


namespace OBNOZO.Rules.Deployment
{
    /// <summary>
    /// Rule Detection and Notification
    /// </summary>
    [RuleMetadata(typeof(DeploymentGroup)
          , CheckId = "SPC060210"
          , DisplayName = "Consider to only deploy Farm Scoped Timer Jobs when required"
          , Description = "A Farm Scoped Timer Job can signify a risk to the farm. If it becomes unstable or slow it will affect the entire farm and can potentially bring the Farm down.The upgrade process of Farm Scoped Timer Jobs is also a concern, the process is complicated and can easily go wrong.A final note, most Farm Scoped Timer Jobs cannot be migrated to the CAM model without re-architecting the solution considerably."
          , Message = "Farm scoped timer job '{0}' should be reviewed."
          , Resolution = "Re-architect the timer job into Web Application Scoped Timer Jobs to ensure farm stability, deployment ease, maintainability and migratability."
          , Links = new string[] {
            "How to create a Web Application Scoped Timer Job","https://msdn.microsoft.com/en-us/library/ff798313.aspx"
      }
    , DefaultSeverity = Severity.Warning      
    , SharePointVersion = new string[] { "12", "14", "15", "16" })]
    public class ConsiderToOnlyDeployFarmScopedTimerJobsWhenRequired : Rule<AssemblyFile>
    {
        // One notification is raised per matching constructor call, not per type, so a class
        // calling an SPService overload from two of its constructors yields two notifications.
        public override void Visit(AssemblyFile assembly, NotificationCollection notifications)
        {
            // Assemblies with no SharePoint reference cannot contain timer jobs, so they are never
            // scanned.
            if (!assembly.AssemblyReferencesSharePointAssembly())
                return;

            // Candidate types are matched by the base type's full name string, so detection
            // depends on that exact name.
            foreach (var td in assembly.TypesThatDerivesFromType("Microsoft.SharePoint.Administration.SPJobDefinition").ToList())
            {
                // A timer job is farm scoped when it hands an SPService, not an SPWebApplication,
                // to the SPJobDefinition constructor.
                foreach (var c in td.MethodInvocationInstructions("Microsoft.SharePoint.Administration.SPJobDefinition", ".ctor")
                    .Where(c => ((MethodReference)c.Instruction.Operand).Parameters.Any(p => p.ParameterType.FullName == "Microsoft.SharePoint.Administration.SPService")))
                {
                    // The template's placeholder receives the full type name, e.g. "Farm scoped
                    // timer job 'MyJobs.CleanupJob' should be reviewed."
                    var message = string.Format(this.MessageTemplate(), td.FullName);
                    // The call's location refines the assembly summary, and suppression info taken
                    // from that call is passed to Notify alongside it.
                    Notify(assembly, message, c.ImproveSummary(assembly.GetSummary()), notifications, c.GetSuppressMessageInfo());
                }
            }
        }
    }
}
