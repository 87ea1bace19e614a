/*
 * Reports every type in an assembly that implements an interface listed as deprecated for the
 * package's target server version. Visit skips assemblies with no reference to a server assembly
 * and reads the target version from the parent package. It then walks each type's declared
 * interfaces and asks RuleResources whether each one is deprecated in the 2013 or the 2010 list. A
 * hit is put into the rule's message template, with GetSPVersionFromInt turning version numbers
 * into year labels. It is then raised against the assembly with the type's summary and suppression
 * info, so a suppression on that type applies to it.
 */
using Mono.Cecil;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.Rules;
using System;

namespace OBNOZO.Rules.Correctness
{
    /// <summary>
    /// This rule checks that an Assembly does not implements deprecated interfaces.
    /// </summary>
    [RuleMetadata(typeof(CorrectnessGroup),
        CheckId = "SPC010223",
        DisplayName = "Do not implement deprecated interfaces",
        Description = "Depending on the target SharePoint version of the solution an assembly in this solution should not implement deprecated interfaces.",
        DefaultSeverity = Severity.Warning,
        Message = "The solution targets SharePoint version {0}. Therefore do not implement deprecated interface '{1}' in '{2}' which is deprecated since version {4}. {3}",
        Resolution = "A class in an Assembly implements deprecated interface. ",
        SharePointVersion = new string[] { "14", "15", "16" })]
    public class DoNotImplementDeprecatedInterfaces : Rule<AssemblyFile>
    {
        /// <summary>
        /// Visits the specified application.
        /// </summary>
        /// <param name="assembly">The assembly.</param>
        /// <param name="notifications">The notifications.</param>
        public override void Visit(AssemblyFile assembly, NotificationCollection notifications)
        {
            // An assembly without a reference to a server assembly is not scanned at all, so none
            // of its types are reported.
            if (!assembly.AssemblyReferencesSharePointAssembly())
            {
                return;
            }

            var spVersion = assembly.ParentPackage.TargetSharePointVersion;

            foreach (TypeDefinition tr in assembly.AllTypeDefinitions())
            {
                foreach (TypeReference baseInterface in tr.Interfaces)
                {
                    // Interfaces whose full name starts with "System." are never looked up in the
                    // deprecation lists; only the rest are checked.
                    if (!baseInterface.FullName.StartsWith("System."))
                    {
                        // Exactly one list is consulted per interface: a target of 15 or higher
                        // uses only the 2013 list, 14 uses only the 2010 list, and a target below
                        // 14, such as 12, reports nothing.
                        if (spVersion >= 15) // also SP2013 assembly can run on SP2010
                        {
                            string readableTargetName;
                            if (RuleResources.IsInterfaceDeprecatedIn2013(baseInterface, out readableTargetName))
                            {
                                // Placeholders are {0} target year, {1} interface, {2}
                                // implementing type, {3} the readable text from RuleResources and
                                // {4} the year the list applies from; e.g. target 15 gives "2013"
                                // for both {0} and {4}.
                                string msg = string.Format(this.MessageTemplate(), GetSPVersionFromInt(spVersion), baseInterface.FullName,
                                    tr.FullName, readableTargetName, GetSPVersionFromInt(15));
                                this.Notify(assembly, msg, tr.ImproveSummary(assembly.GetSummary()), notifications, tr.GetSuppressMessageInfo());
                            }
                        }
                        else if (spVersion >= 14) // also SP2010 assembly can run on SP2013!
                        {
                            string readableTargetName;
                            if (RuleResources.IsInterfaceDeprecatedIn2010(baseInterface, out readableTargetName))
                            {
                                string msg = string.Format(this.MessageTemplate(), GetSPVersionFromInt(spVersion), baseInterface.FullName,
                                    tr.FullName, readableTargetName, GetSPVersionFromInt(14));
                                this.Notify(assembly, msg, tr.ImproveSummary(assembly.GetSummary()), notifications, tr.GetSuppressMessageInfo());
                            }
                        }
                    }
                }
            }
        }

        // Maps a numeric version to the year label shown in messages, e.g. 12 gives "2007", 14
        // gives "2010", 15 gives "2013" and 16 gives "2016"; any other number takes the
        // default branch.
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
