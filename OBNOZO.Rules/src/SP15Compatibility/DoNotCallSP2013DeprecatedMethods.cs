/*
 * Flags every call site in a SharePoint-referencing assembly whose target method RuleResources
 * lists as deprecated in the 2013 release. It flattens the method references of all method
 * definitions and keeps those whose instruction operand is a MethodReference. For each one it asks
 * RuleResources for a verdict and an explanatory text, and appends that text to the message.
 */
using System.Linq;
using OBNOZO.Sdk.Rules;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using Mono.Cecil;
using Mono.Cecil.Cil;
using OBNOZO.Sdk.Model.Extensions;

namespace OBNOZO.Rules.SP15Compatibility
{
    [RuleMetadata(typeof(SP15CompatibilityGroup), CheckId = "SPC150202",
        DisplayName = "Do not call deprecated methods or properties",
        Description = "Assembly should not call deprecated methods or properties.",
        DefaultSeverity = Severity.CriticalWarning, 
        SharePointVersion = new string[] { "12", "14", "15", "16" },
        Message = "Do not call deprecated method '{0}' in Assembly {1}. {2}",
        Resolution = "A class in an assembly calls a deprecated method.")]
    public class DoNotCallSP2013DeprecatedMethods : Rule<AssemblyFile>
    {
        public override void Visit(AssemblyFile assembly, NotificationCollection notifications)
        {
            if (!assembly.AssemblyReferencesSharePointAssembly())
            {
                return;
            }

            // The Where filter guarantees that the operand is a MethodReference, so the "as" cast
            // on the next line never yields null.
            foreach (var methodReference in assembly.AllMethodDefinitions().SelectMany(method => method.AllMethodReferences()).Where(instruct => instruct.Instruction.Operand is MethodReference))
            {
                var referencedMethod = methodReference.Instruction.Operand as MethodReference;

                string messageExtension = "";
                // The lookup fills messageExtension, which becomes placeholder {2} after the
                // readable method name and the assembly name.
                if (RuleResources.IsMethodDeprecatedIn2013(referencedMethod, out messageExtension))
                {
                    var message = string.Format(this.MessageTemplate(), referencedMethod.GetReadableName(), assembly.ReadableElementName, messageExtension);
                    // Each call site gets its own notification, so a deprecated method called
                    // three times yields three, each with that reference's suppression
                    // information.
                    this.Notify(assembly, message, methodReference.ImproveSummary(assembly.GetSummary()), notifications, methodReference.GetSuppressMessageInfo());
                }
            }
        }
    }
}
