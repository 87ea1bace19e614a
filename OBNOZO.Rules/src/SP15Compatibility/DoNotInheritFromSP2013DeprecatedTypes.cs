/*
 * Reports every type in a SharePoint-referencing assembly whose direct base type RuleResources
 * lists as deprecated in the 2013 release. Only the immediate BaseType is examined and deeper
 * ancestors are not walked. The notification is placed at the deriving type and uses that type's
 * suppression information.
 */
using System.Linq;
using OBNOZO.Sdk.Rules;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using Mono.Cecil;
using OBNOZO.Sdk.Model.Extensions;

namespace OBNOZO.Rules.SP15Compatibility
{
    [RuleMetadata(typeof(SP15CompatibilityGroup), CheckId="SPC150204", 
        DisplayName = "Do not inherit from deprecated type",
        Description = "Assembly should not inherit from deprecated type.", 
        DefaultSeverity = Severity.CriticalWarning, 
        SharePointVersion = new string[] { "12", "14", "15", "16" },
        Message = "Do not inherit type '{2}' from deprecated type '{1}'. {3}", 
        Resolution = "A class in assembly inherits from a deprecated type.")]
    public class DoNotInheritFromSP2013DeprecatedTypes : Rule<AssemblyFile>
    {
        public override void Visit(AssemblyFile assembly, NotificationCollection notifications)
        {
            if (!assembly.AssemblyReferencesSharePointAssembly())
            {
                return;
            }

            foreach (var type in assembly.AllTypeDefinitions())
            {
                var messageExtension = "";
                // A type has a single base type, so each type produces at most one notification.
                if (RuleResources.IsTypeDeprecatedIn2013(type.BaseType, out messageExtension))
                {
                    // Placeholder {1} receives the base type's full name, {2} the deriving type's
                    // full name and {3} the explanation returned by the lookup.
                    var message = string.Format(this.MessageTemplate(), assembly.ReadableElementName, type.BaseType.FullName, type.FullName, messageExtension);
                    this.Notify(assembly, message, type.ImproveSummary(assembly.GetSummary()), notifications, type.GetSuppressMessageInfo());
                }
            }
        }
    }
}
