/*
 * Finds code in an assembly that reads the WebConfigModifications property of SPWebService or
 * SPWebApplication from a feature receiver class, and reports one notification per call site.
 * Visit first skips assemblies that do not reference SharePoint. It then runs two identical
 * passes, one for each declaring type, over the call instructions that target the property getter.
 * A match is kept only when the declaring type of the instruction's method derives from
 * SPFeatureReceiver. The message names that type as the feature.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.Rules;
using System.Linq;

namespace OBNOZO.Rules.Deployment
{
    /// <summary>
    /// Checks for usage of <see cref="Microsoft.SharePoint.Administration.SPWebService.WebConfigModifications"/> 
    /// or <see cref="Microsoft.SharePoint.Administration.SPWebApplication.WebConfigModifications"/> 
    /// in Features, Application Pages and other code which is executed in respect of a feature and recommends 
    /// to deploy modifications with PowerShell script or supplemental config file instead of deploying them 
    /// with a feature request.
    /// </summary>
    [RuleMetadata(typeof(DeploymentGroup),
        CheckId = "SPC060209",
        DisplayName = "Do not deploy SPWebConfigModifications via features",
        Description = "Deployment of SPWebConfigModifications with a feature receiver should be avoided. "+
                      "The activation of this feature will start a timer job and will initiate the restart of services which may lead to problems during a deployment. Consider deploying of SPWebConfigModifications via PowerShell script or supplemental config file.",
        DefaultSeverity = Severity.Warning,
        Message = "Do not deploy SPWebConfigModifications in Feature '{1}'.",
        SharePointVersion = new[] { "12", "14", "15", "16" },
        Resolution = "Avoid changes of web.config in features. Consider deploying them with PowerShell or supplemental config files.",
        Links = new[] { "How to: Create a Supplemental .config File", "http://msdn.microsoft.com/en-us/library/ms439965.aspx" }
        )]
    public class DoNotDeploySPWebConfigModificationsViaFeatures : Rule<AssemblyFile>
    {
        public override void Visit(AssemblyFile assembly, NotificationCollection notifications)
        {
            // An assembly without a SharePoint reference cannot call either property, so this
            // cheap check avoids scanning its method bodies.
            if (!assembly.AssemblyReferencesSharePointAssembly())
            {
                return;
            }

            // Property access compiles to a call of get_WebConfigModifications. Matching the
            // getter therefore catches both plain reads and changes made through the returned
            // collection, such as Add or Remove. ToList materializes the matches before they are
            // iterated.
            var matches = assembly.MethodInvocationInstructions("Microsoft.SharePoint.Administration.SPWebService", "get_WebConfigModifications").ToList();
            foreach (var instruction in matches)
            {
                // The class is matched by inheritance, so a receiver deriving indirectly from
                // SPFeatureReceiver counts as well.
                if (instruction.MethodDefinition.DeclaringType.IsDerivedFromType("Microsoft.SharePoint.SPFeatureReceiver"))
                {
                    // The template only uses placeholder {1}. A receiver class named
                    // MyFeatureReceiver yields "Do not deploy SPWebConfigModifications in Feature
                    // 'MyFeatureReceiver'.", while the assembly name passed as {0} does not
                    // appear.
                    var message = string.Format(this.MessageTemplate(), assembly.ReadableElementName,
                                                instruction.MethodDefinition.DeclaringType.Name);
                    // The assembly summary is passed through the instruction's ImproveSummary.
                    // Suppression info comes from the instruction, so each call site can be
                    // suppressed on its own instead of for the whole assembly.
                    this.Notify(assembly, message,
                                instruction.ImproveSummary(assembly.GetSummary()),
                                notifications, instruction.GetSuppressMessageInfo());
                }
            }

            // This is the same pass for SPWebApplication. A receiver that uses both properties
            // gets one notification for each call site of each property.
            var matches2 = assembly.MethodInvocationInstructions("Microsoft.SharePoint.Administration.SPWebApplication", "get_WebConfigModifications").ToList();
            foreach (var instruction in matches2)
            {
                if (instruction.MethodDefinition.DeclaringType.IsDerivedFromType("Microsoft.SharePoint.SPFeatureReceiver"))
                {
                    var message = string.Format(this.MessageTemplate(), assembly.ReadableElementName,
                                                instruction.MethodDefinition.DeclaringType.Name);
                    this.Notify(assembly, message,
                                instruction.ImproveSummary(assembly.GetSummary()),
                                notifications, instruction.GetSuppressMessageInfo());
                }
            }
        }
    }
}
