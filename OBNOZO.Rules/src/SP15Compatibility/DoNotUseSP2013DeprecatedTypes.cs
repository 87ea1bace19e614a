/*
 * Reports deprecated types that method definitions use in a SharePoint-referencing assembly. For
 * each method it enumerates AllUsedTypes and asks RuleResources.IsTypeDeprecatedIn2013 about each
 * type. Every type that lookup accepts produces one notification, placed at the method and using
 * the method's suppression information.
 */
using OBNOZO.Sdk.Rules;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using Mono.Cecil;
using OBNOZO.Sdk.Model.Extensions;

namespace OBNOZO.Rules.SP15Compatibility
{
    [RuleMetadata(typeof(SP15CompatibilityGroup), CheckId="SPC150205", 
        DisplayName = "Do not reference deprecated types",
        Description = "Assembly should not reference deprecated types.", 
        DefaultSeverity = Severity.CriticalWarning, 
        SharePointVersion = new string[] { "12", "14", "15", "16" },
        Message = "Do not reference deprecated type '{1}' in type '{3}'. {4}", 
        Resolution = "A class in an Assembly references a deprecated type in a method.")]
    public class DoNotUseSP2013DeprecatedTypes : Rule<AssemblyFile>
    {
        public override void Visit(AssemblyFile assembly, NotificationCollection notifications)
        {
            if (!assembly.AssemblyReferencesSharePointAssembly())
            {
                return;
            }

            foreach (var method in assembly.AllMethodDefinitions())
            {
                // Each used type is checked separately, so one method using two listed types is
                // reported twice.
                foreach (var type  in method.AllUsedTypes())
                {
                    var messageExtension = "";
                    // The lookup supplies explanatory text that is appended to the message.
                    if (RuleResources.IsTypeDeprecatedIn2013(type, out messageExtension))
                    {
                        // Arguments bind by index: {0} is the assembly name, {1} the type's full
                        // name, {2} the method name, {3} the method's declaring type and {4} the
                        // lookup's explanation.
                        var message = string.Format(this.MessageTemplate(), assembly.ReadableElementName, type.FullName, method.Name, method.DeclaringType.FullName, messageExtension);
                        this.Notify(assembly, message, method.ImproveSummary(assembly.GetSummary(), ""), notifications, method.GetSuppressMessageInfo());
                    }
                }
            }
        }
    }
}
