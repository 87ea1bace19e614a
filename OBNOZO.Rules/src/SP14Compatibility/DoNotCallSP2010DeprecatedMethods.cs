/*
 * Reports every call site whose target method RuleResources lists as deprecated in 2010.
 * Assemblies that do not reference SharePoint are skipped. Otherwise the operands of the
 * instructions in every method body are collected. Each MethodReference operand is checked, and
 * every match produces one notification with the suggested alternative.
 */
using System.Linq;
using Mono.Cecil;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.Rules;


namespace OBNOZO.Rules.SP14Compatibility
{
    /// <summary>
    ///  Checks if a method is used which was deprecated or moved to another namespace in SharePoint 2010.
    /// </summary>
    [RuleMetadata(typeof (SP14CompatibilityGroup),
        CheckId = "SPC140202",
        DisplayName = "Do not call deprecated methods or properties",
        Description = "Assembly should not call deprecated methods or properties.",
        DefaultSeverity = Severity.Warning,
        SharePointVersion = new[] { "12", "14", "15", "16"},
        Resolution = "A class in an assembly calls a deprecated method.",
        Message = "Do not call deprecated method '{0}' in Assembly {1}. {2}")]
    public class DoNotCallSP2010DeprecatedMethods : Rule<AssemblyFile>
    {
        public override void Visit(AssemblyFile assembly, NotificationCollection notifications)
        {
            // Without a SharePoint reference there can be no deprecated SharePoint call, so the
            // whole scan is skipped.
            if (!assembly.AssemblyReferencesSharePointAssembly())
                return;

            // The query is lazy. Where keeps only instructions whose operand is a MethodReference,
            // so the later "as" cast always yields a non-null method.
            var methodReferences =
                assembly.AllMethodDefinitions().SelectMany(method => method.AllMethodReferences()).Where(
                        instruct => instruct.Instruction.Operand is MethodReference);

            foreach (var methodReference in methodReferences)
            {
                var method = methodReference.Instruction.Operand as MethodReference;
                // The lookup's out parameter overwrites this value. It becomes the trailing text
                // of the message.
                string sp2012alternative = "";
                if (RuleResources.IsMethodDeprecatedIn2010(method, out sp2012alternative))
                {
                    var message = string.Format(this.MessageTemplate(), method.GetReadableName(), assembly.ReadableElementName,
                                                sp2012alternative);

                    // Location and suppression come from the individual instruction reference. Two
                    // calls to the same deprecated method therefore give two separately
                    // suppressible notifications.
                    Notify(assembly, message,
                           methodReference.ImproveSummary(assembly.GetSummary()), notifications,
                           methodReference.GetSuppressMessageInfo());
                }
            }
        }
    }
}
