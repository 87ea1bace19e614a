/*
 * Reports methods that use a type listed as deprecated for the package's target server version.
 * Every method definition in the assembly is expanded by AllUsedTypes into the type references it
 * uses. Each reference is checked against the 2013 or the 2010 deprecation list, chosen by the
 * target version. Reporting is per method and per matching type reference, so one method can raise
 * several notifications. Each notification carries the method's summary and suppression info.
 */
using Mono.Cecil;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.Rules;

namespace OBNOZO.Rules.Correctness
{
    /// <summary>
    /// This rule checks that an Assembly use does not use deprecated types.
    /// </summary>
    [RuleMetadata(typeof(CorrectnessGroup),
        CheckId = "SPC010225",
        DisplayName = "Do not reference deprecated types",
        Description = "Depending on the target SharePoint version of the solution an assembly in this solution should not reference deprecated types.",
        DefaultSeverity = Severity.Warning,
        Message = "The solution targets SharePoint version {0}. Therefore do not reference deprecated type '{1}' in type '{3}' which is deprecated since version {5}. {4}",
        Resolution = "A class in an Assembly references a deprecated type in a method.",
        SharePointVersion = new string[] { "14", "15", "16" })]
    public class DoNotUseDeprecatedTypes : Rule<AssemblyFile>
    {
        /// <summary>
        /// Visits the specified application.
        /// </summary>
        /// <param name="assembly">The assembly.</param>
        /// <param name="notifications">The notifications.</param>
        public override void Visit(AssemblyFile assembly, NotificationCollection notifications)
        {
            // Without a reference to a server assembly the assembly's methods are not examined.
            if (!assembly.AssemblyReferencesSharePointAssembly())
            {
                return;
            }

            var spVersion = assembly.ParentPackage.TargetSharePointVersion;

            // Outer loop over methods, inner loop over the types each method uses; the version
            // test sits inside the inner loop, so it runs once per used type.
            foreach (MethodDefinition md in assembly.AllMethodDefinitions())
            {
                foreach (TypeReference tr in md.AllUsedTypes())
                {
                    // A target of 15 or higher checks only the 2013 list, 14 only the 2010 list,
                    // and anything lower reports nothing.
                    if (spVersion >= 15) // also SP2013 assembly can run on SP2010
                    {
                        string readableTargetName;
                        if (RuleResources.IsTypeDeprecatedIn2013(tr, out readableTargetName))
                        {
                            // The template reads {0} target year, {1} used type, {3} the declaring
                            // type of the method, {4} the readable text from RuleResources and {5}
                            // the year the list applies from.
                            string msg = string.Format(this.MessageTemplate(), GetSPVersionFromInt(spVersion), tr.FullName,
                                md.Name, md.DeclaringType.FullName, readableTargetName, GetSPVersionFromInt(15));
                            // The summary and suppression info are taken from the method, not from
                            // its type, so a suppression is looked up on the method.
                            this.Notify(assembly, msg, md.ImproveSummary(assembly.GetSummary(), string.Empty), notifications, md.GetSuppressMessageInfo());
                        }
                    }
                    else if (spVersion >= 14) // also SP2010 assembly can run on SP2013!
                    {
                        string readableTargetName;
                        if (RuleResources.IsTypeDeprecatedIn2010(tr, out readableTargetName))
                        {
                            string msg = string.Format(this.MessageTemplate(), GetSPVersionFromInt(spVersion), tr.FullName,
                                md.Name, md.DeclaringType.FullName, readableTargetName, GetSPVersionFromInt(14));
                            this.Notify(assembly, msg, md.ImproveSummary(assembly.GetSummary(), string.Empty), notifications, md.GetSuppressMessageInfo());
                        }
                    }
                }
            }
        }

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
