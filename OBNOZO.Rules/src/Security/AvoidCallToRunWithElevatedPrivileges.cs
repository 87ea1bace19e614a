/*
 * Scans every method of a SharePoint-referencing assembly for delegate method invocations of the
 * nested type SPSecurity/CodeToRunElevated. It raises one notification per occurrence, naming the
 * enclosing method and the assembly.
 */
using System.Diagnostics.CodeAnalysis;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Rules;

namespace OBNOZO.Rules.Security
{
    /// <summary>
    /// Calls of the method RunWithElevatedPrivileges.
    /// </summary>
    [RuleMetadata(typeof(SecurityGroup), CheckId = "SPC020206"
        , DisplayName = "Avoid usage of 'RunWithElevatedPrivileges'"
        , Description = "The assembly should not call Microsoft.SharePoint.SPSecurity.RunWithElevatedPrivileges to run code with higher permissions."
        , DefaultSeverity = Severity.Error
        , Message = "Avoid usage of RunWithElevatedPrivileges in '{0}'."
        , Resolution = "Avoid usage of RunWithElevatedPrivileges. Retrieving higher permissions to run code should be avoided."
        , Links = new string[] { "Elevation of Privilege", "http://msdn.microsoft.com/en-us/library/aa543467" }
        , SharePointVersion = new[] { "12", "14", "15", "16" }
        )]
    public class AvoidCallToRunWithElevatedPrivileges : Rule<AssemblyFile>
    {
        #region IVisitor Members

        public override void Visit(AssemblyFile assembly, NotificationCollection notifications)
        {
            // Assemblies without a SharePoint reference are skipped before any method is read.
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
                // The '/' separates SPSecurity from its nested type CodeToRunElevated, following
                // the way Mono.Cecil names nested types.
                foreach (var instruction in method.DelegateMethodInvocations("Microsoft.SharePoint.SPSecurity/CodeToRunElevated"))
                {
                    // A method with two such uses yields two notifications with the same text,
                    // told apart only by their instruction summaries.
                    var message = string.Format(this.MessageTemplate(), method.Name, assembly.AssemblyDefinition.Name);

                    base.Notify(assembly, message, instruction.ImproveSummary(assembly.GetSummary(true)), notifications, instruction.GetSuppressMessageInfo());
                }
            }
        }

        #endregion
    }
}
