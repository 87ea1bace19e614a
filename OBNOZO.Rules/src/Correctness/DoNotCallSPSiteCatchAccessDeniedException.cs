/*
 * Scans a compiled assembly for calls to the CatchAccessDeniedException property of SPSite and
 * raises one Info notification per call site. Assemblies that do not reference a SharePoint
 * assembly are skipped before any search is done. Setter calls are collected first and then getter
 * calls, and both use the same message template. Each message names the call site through the
 * instruction's FormattedForMessage text. Each notification carries an assembly summary refined
 * for that instruction, together with the instruction's own suppression info.
 */
using System.Linq;
using System.Linq.Expressions;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Rules;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;

namespace OBNOZO.Rules.Correctness
{
    // The Message has a single placeholder, {0}, which Visit fills with the formatted call-site
    // text. The Resolution contrasts two code samples: one that sets the property on the SPSite
    // instance, and one that uses the SPSecurity static property inside a try/finally block that
    // restores the original value.
    [RuleMetadata(typeof(CorrectnessGroup)
        , CheckId = "SPC010212"
        , DisplayName = "Do not set SPSite.CatchAccessDeniedException property"
        , Description = "Property SPSite.CatchAccessDeniedException is reserved for internal use. Use the SPSecurity.CatchAccessDeniedException property instead to specify whether SharePoint Foundation traps and handles \"Access Denied\" exceptions."
        , DefaultSeverity = Severity.Info
        , SharePointVersion = new string[] { "12", "14", "15", "16" }
        , Message = "Do not set SPSite.CatchAccessDeniedException property in {0}. Use the SPSecurity.CatchAccessDeniedException property instead to specify whether SharePoint Foundation traps and handles \"Access Denied\" exceptions."
        , Resolution = "Use SPSecurity.CatchAccessDeniedException instead of using SPSite.CatchAccessDeniedException. Mircosoft warns to use members which are reserved for internal use only because your code could break in the next hotfix or service pack. See sample below: \r\n"
                + "<strong>Bad Practice</strong> \r\n"
                + "<code>using (SPSite spSite = new SPSite(\"http://url/\")) \r\n"
                + "{ \r\n"
                + "  bool originalCatchValue = spSite.CatchAccessDeniedException;  \r\n"
                + "  spSite.CatchAccessDeniedException = false; \r\n"
                + "  try \r\n"
                + "  { \r\n"
                + "      // Perform the task here \r\n"
                + "  } \r\n"
                + "  finally \r\n"
                + "  { \r\n"
                + "      spSite.CatchAccessDeniedException = originalCatchValue; \r\n"
                + "  } \r\n"
                + "} </code> \r\n"
                + "<strong>Good Practice</strong> \r\n"
                + "<code>using (SPSite spSite = new SPSite(\"http://url/\")) \r\n"
                + "{ \r\n"
                + "  bool originalCatchValue = SPSecurity.CatchAccessDeniedException; \r\n"
                + "  SPSecurity.CatchAccessDeniedException = false; \r\n"
                + "  try \r\n"
                + "  { \r\n"
                + "      // Perform the task here \r\n"
                + "  } \r\n"
                + "  finally \r\n"
                + "  { \r\n"
                + "      SPSecurity.CatchAccessDeniedException = originalCatchValue; \r\n"
                + "  } \r\n"
                + "} </code>"
        , Links = new string[] { "SPSite.CatchAccessDeniedException property", "http://msdn.microsoft.com/en-us/library/microsoft.sharepoint.spsite.catchaccessdeniedexception.aspx" }
        )]

    /// <summary>
    /// Do not set the SPSite.CatchAccessDeniedException property because this property is reserved for internal use. 
    /// </summary>
    /// <remarks>
    /// <para><strong>Bad Practice</strong>(1053):
    /// Sets the CatchAccessDeniedException property.
    /// </para>
    /// </remarks>
    public class DoNotCallSPSiteCatchAccessDeniedException : Rule<AssemblyFile>
    {
        public override void Visit(AssemblyFile assembly, NotificationCollection notifications)
        {
            // When the assembly references no SharePoint assembly, neither search below is run and
            // the rule reports nothing.
            if (!assembly.AssemblyReferencesSharePointAssembly())
            {
                return;
            }

            // The search is keyed by the full type name and the setter method name. ToList fully
            // collects the matches before the loop, so all instructions are gathered before any
            // notification is added.
            foreach (CodeInstruction instruction in assembly.MethodInvocationInstructions("Microsoft.SharePoint.SPSite", "set_CatchAccessDeniedException").ToList())
            {
                // FormattedForMessage fills {0}, so each call site produces its own message even
                // when several calls occur in the same assembly.
                string message = string.Format(this.MessageTemplate(), instruction.FormattedForMessage);
                // The notification is attached to the assembly as a whole. The instruction refines
                // the assembly summary from GetSummary(true) so the report can point at the
                // specific call, and the instruction supplies its own suppression info.
                Notify(assembly, message, instruction.ImproveSummary(assembly.GetSummary(true)), notifications, instruction.GetSuppressMessageInfo());
            }

            // The getter accessor is searched separately. Reads of the property are therefore
            // reported too, with the same message template as assignments.
            foreach (CodeInstruction instruction in assembly.MethodInvocationInstructions("Microsoft.SharePoint.SPSite", "get_CatchAccessDeniedException").ToList())
            {
                string message = string.Format(this.MessageTemplate(), instruction.FormattedForMessage);
                // A method that both reads and sets the property yields two notifications, one
                // from each loop, and the setter notification is added first.
                Notify(assembly, message, instruction.ImproveSummary(assembly.GetSummary(true)), notifications, instruction.GetSuppressMessageInfo());
            }
        }
    }
}
