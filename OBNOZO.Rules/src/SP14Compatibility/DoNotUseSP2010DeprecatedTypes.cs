/*
 * Reports uses of deprecated types inside the methods of assemblies that reference SharePoint.
 * Every type yielded by a method's AllUsedTypes is checked against RuleResources. Notifications
 * are anchored on the method, so one deprecated type used in two methods gives two notifications.
 */
using Mono.Cecil;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.Rules;

namespace OBNOZO.Rules.SP14Compatibility
{
     /// <summary>
    /// Checks if a Type is used which was deprecated or moved to another namespace in SharePoint 2010.
    /// </summary>
    [RuleMetadata(typeof(SP14CompatibilityGroup),
                  CheckId = "SPC140205",
                  DisplayName = "Do not reference deprecated types",
                  Description = "Assembly should not reference deprecated types.",
                  DefaultSeverity = Severity.Warning,
                  SharePointVersion = new[] { "12", "14", "15", "16" },
                  Resolution = "Remove references to deprecated types or replace them if possible.",
                  Message = "Do not reference deprecated type '{1}' in type '{3}'. {4}")]
    public class DoNotUseSP2010DeprecatedTypes : Rule<AssemblyFile>
    {
        public override void Visit(AssemblyFile assembly, NotificationCollection notifications)
        {
            if (!assembly.AssemblyReferencesSharePointAssembly())
                return;

            foreach (MethodDefinition method in assembly.AllMethodDefinitions())
            {
                // The check runs per method, so each method is matched and suppressed
                // independently.
                foreach (TypeReference type in method.AllUsedTypes())
                {
                    string replacement = "";
                    if (RuleResources.IsTypeDeprecatedIn2010(type, out replacement))
                    {
	                    // The arguments are assembly, type, method name, declaring type and
	                    // replacement. The template reads 1, 3 and 4, so the text names the
	                    // declaring type but not the method.
	                    var message = string.Format(this.MessageTemplate(), assembly.ReadableElementName, type.FullName,
	                                                method.Name, method.DeclaringType.FullName, replacement);

	                    // The location is narrowed from the assembly summary to the method, and
	                    // the method's own suppression info applies.
	                    Notify(assembly, message,
	                           method.ImproveSummary(assembly.GetSummary()), notifications,
	                           method.GetSuppressMessageInfo());
                    }
                }
            }
        }
    }
}
