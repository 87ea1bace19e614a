/*
 * Reports an assembly that contains no types of its own and no embedded resources. Emptiness is
 * judged from the main module's type list: a count of exactly one means only the module
 * pseudo-type is present. That one type's name is confirmed before notifying.
 */
using Mono.Cecil;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.Rules;
using System;
using System.Linq;

namespace OBNOZO.Rules.Design
{
    /// <summary>
    /// Avoid empty assemblies (SPC060206).
    /// </summary>
    [RuleMetadata(typeof(DeploymentGroup), CheckId = "SPC060206"
        , DisplayName = "Do not deploy empty Assemblies"
        , Description = "Assemblies without custom classes should not be deployed to SharePoint. This helps to reduce unneeded IISResets during deployment."
        , DefaultSeverity = Severity.Info
        , SharePointVersion = new string[] { "12", "14", "15", "16" }
        , Message = "Remove Assembly '{0}' from Solution because it is empty."
        , Resolution = "Remove empty Assembly from Solution.\r\nSometimes it may be necessary to deploy an empty assembly. One reason could be to avoid a 'Globally' deployment of the Solution and enforce the deployment 'per Webapplication'. This can achieve by adding a 'SafeControl' to the manifest.xml. But this makes an assembly necessary which may be empty.\r\nVisual Studio automatically includes the assembly in WSP packages. To avoid this set property 'Include Assembly in Package' to FALSE."
    )]
    public class DoNotDeployEmptyAssemblies: Rule<AssemblyFile>
    {
        public override void Visit(AssemblyFile assembly, NotificationCollection notifications) {
            // A file without an assembly definition has no type list to inspect and is skipped.
            if (assembly.AssemblyDefinition == null) { 
                return; 
            }
            // An assembly with any second type in its main module, even a single internal class,
            // fails this test and is never reported. Other modules are not inspected.
            if (assembly.AssemblyDefinition.MainModule.Types.Enum().Count() == 1) { //should be '<Module>'
                // An assembly whose only content is embedded resources, such as a satellite
                // resource assembly, is not empty for this rule.
                if (assembly.AssemblyDefinition.MainModule.Resources != null && assembly.AssemblyDefinition.MainModule.Resources.Count() > 0) {
                    return; //resources found
                }
                //no classes found in Assembly
                if (assembly.AssemblyDefinition.MainModule.Types[0].FullName == "<Module>") {
                    //avoid problems with broken Assemblies
                    String message = string.Format(this.MessageTemplate(), assembly.ReadableElementName);
                    // Suppression is read from the assembly definition itself rather than from the
                    // file wrapper, and the summary includes detail via GetSummary(true).
                    this.Notify(assembly, message, assembly.GetSummary(true), notifications, assembly.AssemblyDefinition.GetSuppressMessageInfo());
                }
            }
        }
    }
}
