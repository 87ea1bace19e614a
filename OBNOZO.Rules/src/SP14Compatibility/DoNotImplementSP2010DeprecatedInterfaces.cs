/*
 * Reports each type that lists an interface which RuleResources marks as deprecated in 2010. Only
 * assemblies referencing SharePoint are scanned. Every type definition's Interfaces collection is
 * checked entry by entry. Each type/interface match produces one notification.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.Rules;
using Mono.Cecil;

namespace OBNOZO.Rules.SP14Compatibility
{
    /// <summary>
    /// Checks if interfaces are implemented, which were deprecated or moved to another namespace in SharePoint 14.
    /// </summary>
    [RuleMetadata(typeof(SP14CompatibilityGroup),
                  CheckId = "SPC140203",
                  DisplayName = "Do not implement deprecated interfaces",
                  Description = "Assembly should not implement deprecated interfaces.",
                  DefaultSeverity = Severity.Warning,
                  SharePointVersion = new[] { "12", "14", "15", "16" },
                  Resolution = "Remove implementations of deprecated interfaces. If a replacement is available use it.",
                  Message = "Do not implement deprecated interface '{1}' in '{2}'. {3}")]
    public class DoNotImplementSP2010DeprecatedInterfaces : Rule<AssemblyFile>
    {
        public override void Visit(AssemblyFile assembly, NotificationCollection notifications)
        {
            if (!assembly.AssemblyReferencesSharePointAssembly())
                return;

            foreach (var type in assembly.AllTypeDefinitions())
            {
                // Interfaces holds only what is recorded on this type's own metadata. An interface
                // that a type receives only through its base class is reported at that base class,
                // if the base class is defined in this assembly.
                foreach (var interf in type.Interfaces)
                {
                    string replacement = "";
                    if (RuleResources.IsInterfaceDeprecatedIn2010(interf, out replacement))
                    {
                        // The arguments are assembly, interface, type and replacement. The
                        // template uses indexes 1 to 3, so the assembly name never appears in the
                        // text.
                        var message = string.Format(this.MessageTemplate(), assembly.ReadableElementName, interf.FullName, type.FullName, replacement);

                        // The summary and suppression come from the implementing type, so a
                        // suppression on that type silences all its interface hits.
                        Notify(assembly, message,
                        type.ImproveSummary(assembly.GetSummary()), notifications, type.GetSuppressMessageInfo());
                    }
                }
            }
        }
    }
}
