/*
 * Reports each interface implementation in a SharePoint-referencing assembly that RuleResources
 * lists as deprecated in the 2013 release. It walks every type definition and every interface
 * reference in that type's Interfaces collection. Each hit issues one notification, placed at the
 * implementing type and using the type's suppression information.
 */
using OBNOZO.Sdk.Rules;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using Mono.Cecil;
using OBNOZO.Sdk.Model.Extensions;

namespace OBNOZO.Rules.SP15Compatibility
{
    [RuleMetadata(typeof(SP15CompatibilityGroup), CheckId="SPC150203", 
        DisplayName = "Do not implement deprecated interfaces",
        Description = "Assembly should not implement deprecated interfaces.", 
        DefaultSeverity = Severity.CriticalWarning, 
        SharePointVersion = new string[] { "12", "14", "15", "16" },
        Message = "Do not implement deprecated interface '{1}' in '{2}'. {3}", 
        Resolution = "A class in an Assembly implements deprecated interface. ")]
    public class DoNotImplementSP2013DeprecatedInterfaces : Rule<AssemblyFile>
    {
        public override void Visit(AssemblyFile assembly, NotificationCollection notifications)
        {
            if (!assembly.AssemblyReferencesSharePointAssembly())
            {
                return;
            }

            foreach (var type in assembly.AllTypeDefinitions())
            {
                foreach (var interfaceReference in type.Interfaces)
                {
                    var messageExtension = "";
                    // Besides the verdict, the lookup returns explanatory text that ends the
                    // message.
                    if (RuleResources.IsInterfaceDeprecatedIn2013(interfaceReference, out messageExtension))
                    {
                        // Arguments bind by index: {0} is the assembly name, {1} the interface's
                        // full name, {2} the implementing type and {3} the explanation. A type
                        // implementing two deprecated interfaces is reported twice.
                        var message = string.Format(this.MessageTemplate(), assembly.ReadableElementName, interfaceReference.FullName, type.FullName, messageExtension);
                        this.Notify(assembly, message, type.ImproveSummary(assembly.GetSummary()), notifications, type.GetSuppressMessageInfo());
                    }
                }
            }
        }
    }
}
