/*
 * Reports every type in an assembly whose direct base type is listed as deprecated for the
 * package's target server version. Only the immediate BaseType is tested, not the rest of the
 * inheritance chain. The rule uses the same reference check and version lookup as the interface
 * rule. Each type definition's BaseType is passed to RuleResources, and a match becomes a
 * notification on the assembly that carries the derived type's summary and suppression info.
 */
using Mono.Cecil;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.Rules;
using System.Linq;

namespace OBNOZO.Rules.Correctness
{
    /// <summary>
    /// This rule checks that a class in an Assembly does not inherit from a deprecated type.
    /// </summary>
    [RuleMetadata(typeof(CorrectnessGroup),
        CheckId = "SPC010224",
        DisplayName = "Do not inherit from deprecated type",
        Description = "Depending on the target SharePoint version of the solution an assembly in this solution should not inherit from deprecated type.",
        DefaultSeverity = Severity.Warning,
        Message = "The solution targets SharePoint version {0}. Therefore do not inherit type '{2}' from deprecated type '{1}' which is deprecated since version {4}. {3}",
        Resolution = "A class in assembly inherits from a deprecated type.",
        SharePointVersion = new string[] { "14", "15", "16" })]
    public class DoNotInheritFromDeprecatedTypes : Rule<AssemblyFile>
    {
        /// <summary>
        /// Visits the specified application.
        /// </summary>
        /// <param name="assembly">The assembly.</param>
        /// <param name="notifications">The notifications.</param>
        public override void Visit(AssemblyFile assembly, NotificationCollection notifications)
        {
            // Assemblies with no reference to a server assembly are skipped, so none of their
            // types are checked.
            if (!assembly.AssemblyReferencesSharePointAssembly())
            {
                return;
            }

            var spVersion = assembly.ParentPackage.TargetSharePointVersion;

            foreach (TypeDefinition tr in assembly.AllTypeDefinitions())
            {
                // A target of 15 or more consults only the 2013 list, 14 only the 2010 list, and
                // lower targets report nothing.
                if (spVersion >= 15) // also SP2013 assembly can run on SP2010
                {
                    string readableTargetName;
                    if (RuleResources.IsTypeDeprecatedIn2013(tr.BaseType, out readableTargetName))
                    {
                        // Argument order matters here: {1} is the deprecated base type and {2} the
                        // derived type, matching "inherit type {2} from deprecated type {1}" in
                        // the template; {4} is the year the consulted list applies from.
                        string msg = string.Format(this.MessageTemplate(), GetSPVersionFromInt(spVersion), tr.BaseType.FullName,
                            tr.FullName, readableTargetName, GetSPVersionFromInt(15));
                        this.Notify(assembly, msg, tr.ImproveSummary(assembly.GetSummary()), notifications, tr.GetSuppressMessageInfo());
                    }
                }
                else if (spVersion >= 14) // also SP2010 assembly can run on SP2013!
                {
                    string readableTargetName;
                    if (RuleResources.IsTypeDeprecatedIn2010(tr.BaseType, out readableTargetName))
                    {
                        string msg = string.Format(this.MessageTemplate(), GetSPVersionFromInt(spVersion), tr.BaseType.FullName,
                            tr.FullName, readableTargetName, GetSPVersionFromInt(14));
                        this.Notify(assembly, msg, tr.ImproveSummary(assembly.GetSummary()), notifications, tr.GetSuppressMessageInfo());
                    }
                }
            }
        }

        // Same number-to-year mapping used for the message, e.g. 14 gives "2010" and 15 gives
        // "2013" and 16 gives "2016"; any other number takes the default branch.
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
                default:
                    return "2007";
            }
        }
    }
}
