/*
 * Scans every method-call instruction in an assembly's method bodies and checks the called member
 * against the deprecation list that fits the package's target SharePoint version. Version 15 and
 * above use the 2013 list, and version 14 uses the 2010 list. Lower targets are never checked.
 * Each hit yields one warning with the caller's location, the explanation returned by the lookup,
 * and readable names for the target and deprecating versions.
 */
using OBNOZO.Sdk.Rules;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;
using System.Linq;
using Mono.Cecil;

namespace OBNOZO.Rules.Correctness
{
    /// <summary>
    /// Rule 010221
    /// </summary>
    [RuleMetadata(typeof(CorrectnessGroup),
      CheckId = "SPC010221",
      DisplayName = "Do not call deprecated members",
      Description = "Depending on the target SharePoint version of the solution an assembly in this solution should not call deprecated methods or properties.",
      DefaultSeverity = Severity.Warning,
      SharePointVersion = new string[] { "14", "15", "16" },
      Message = "The solution targets SharePoint version {3}. Therefore do not call deprecated method '{0}' in {1} which is deprecated since version {4}. {2}",
      Resolution = "A class in an assembly calls a deprecated method."
     )]
    public class DoNotCallDeprecatedMethods : Rule<AssemblyFile>
    {
        /// <summary>
        /// Checks the specified assembly.
        /// </summary>
        /// <param name="assembly">The assembly.</param>
        /// <param name="notifications">The current collection of notifications.</param>
        public override void Visit(AssemblyFile assembly, NotificationCollection notifications)
        {
            // Assemblies without a SharePoint reference are skipped before any method bodies are
            // walked.
            if (!assembly.AssemblyReferencesSharePointAssembly())
            {
                // no reference to SharePoint assembly
                return;
            }

            var targetSPVersion = assembly.ParentPackage.TargetSharePointVersion;

            // Every method body is flattened into its method-reference instructions, and only
            // those whose operand really is a MethodReference are kept, so the cast below never
            // yields null.
            foreach (var method in assembly.AllMethodDefinitions().SelectMany(definition => definition.AllMethodReferences()).Where(instruct => instruct.Instruction.Operand is MethodReference))
            {
                var methodReference = method.Instruction.Operand as MethodReference;

                // The branches are exclusive, so a target of 15 or 16 checks only the 2013 list
                // and never also the 2010 list.
                if (targetSPVersion >= 15)
                {
                    var msg = string.Empty;
                    // The lookup returns the explanation text through msg, and that text fills
                    // placeholder {2}.
                    if (RuleResources.IsMethodDeprecatedIn2013(methodReference, out msg))
                    {
                        // For a target of 15 the message reads version "2013" as both the target
                        // and the deprecating version.
                        var message = string.Format(this.MessageTemplate(), methodReference.GetReadableName(), method.FormattedForMessage, msg, this.GetSPVersionFromInt(targetSPVersion), this.GetSPVersionFromInt(15));

                        this.Notify(assembly, message, method.ImproveSummary(assembly.GetSummary(true)), notifications, method.GetSuppressMessageInfo());
                    }
                }
                else if (targetSPVersion >= 14)
                {
                    var msg = string.Empty;
                    // Reached only for a target of exactly 14, because 15 and above were handled
                    // by the first branch.
                    if (RuleResources.IsMethodDeprecatedIn2010(methodReference, out msg))
                    {
                        var message = string.Format(this.MessageTemplate(), methodReference.GetReadableName(), method.FormattedForMessage, msg, this.GetSPVersionFromInt(targetSPVersion), this.GetSPVersionFromInt(14));

                        this.Notify(assembly, message, method.ImproveSummary(assembly.GetSummary(true)), notifications, method.GetSuppressMessageInfo());
                    }
                }
            }
        }

        // Maps a major version number to the name used in messages. 12, 14, 15 and 16 map to
        // their names, and any other value falls back to the same string as 12.
        private string GetSPVersionFromInt(int spversionInt)
        {
            switch (spversionInt)
            {
                case 12:
                    return "2007";
                case 14:
                    return "2010";
                case 15:
                    return "2013";
                case 16:
                    return "2016";
            }

            return "2007";
        }
    }
}
