/*
 * Flags RunWithElevatedPrivileges uses whose elevated code itself uses it again. For each method
 * of a SharePoint-referencing assembly, Visit finds the uses of the CodeToRunElevated delegate and
 * resolves the method each delegate points at. It reports the outer use when that target method
 * again uses CodeToRunElevated. The check looks one level deep, at the delegate's target method
 * itself.
 */
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Rules;
using Mono.Cecil;

namespace OBNOZO.Rules.Security
{
    /// <summary>
    /// Run SPSecurity.RunWithElevatedPrivileges inside another SPSecurity.RunWithElevatedPrivileges.
    /// </summary>
    [RuleMetadata(typeof(SecurityGroup), CheckId = "SPC020221", DisplayName = "Do not nest calls to RunWithElevatedPrivileges"
        , Description = "Do not call RunWithElevatedPrivileges inside a existing RunWithElevatedPrivileges.", DefaultSeverity = Severity.Error
        , Message = "Do not nest calls to RunWithElevatedPrivileges in {0}.", Resolution = "Remove unneeded calls to RunWithElevatedPrivileges inside RunWithElevatedPrivileges."
        , Links = new string[] { "SPSecurity.RunWithElevatedPrivileges method", "http://msdn.microsoft.com/en-us/library/microsoft.sharepoint.spsecurity.runwithelevatedprivileges.aspx" }
        , SharePointVersion = new[] { "12", "14", "15", "16" }
        )]
    public class DoNotNestCallsToRunWithElevatedPrivileges : Rule<AssemblyFile>
    {
        #region IVisitor Members

        public override void Visit(AssemblyFile assembly, NotificationCollection notifications)
        {
            if (!assembly.AssemblyReferencesSharePointAssembly())
            {
                return;
            }

            // The message needs the assembly definition's name, so an assembly without one is
            // skipped.
            if (assembly.AssemblyDefinition == null)
            {
                return;
            }

            foreach (var method in assembly.AllMethodDefinitions())
            {
                foreach (var instruction in method.DelegateMethodInvocations("Microsoft.SharePoint.SPSecurity/CodeToRunElevated"))
                {
                    // GetMethodFromDelegate yields the method the delegate is built from. A null
                    // result skips this use.
                    MethodDefinition methodDefinition = instruction.Instruction.GetMethodFromDelegate();
                    if (methodDefinition != null)
                    {
                        // Any stops at the first inner use, so an outer use is reported once
                        // however many inner uses its target contains.
                        if (methodDefinition.DelegateMethodInvocations("Microsoft.SharePoint.SPSecurity/CodeToRunElevated").Any())
                        {
                            // The message names the outer method that creates the delegate, not
                            // the delegate target holding the inner use.
                            var message = string.Format(this.MessageTemplate(), method.Name, assembly.AssemblyDefinition.Name);

                            base.Notify(assembly, message, instruction.ImproveSummary(assembly.GetSummary(true)), notifications, instruction.GetSuppressMessageInfo());
                        }
                    }
                }
            }
        }

        #endregion
    }
}
