/*
 * Checks every concrete class in a package assembly that derives from WebControl for a SafeControl
 * entry that covers it. It works on the assembly reference from the package, which holds both the
 * SafeControls entries and the assembly model. Assemblies without a SharePoint reference are
 * skipped. For each control with no matching entry, it reports the exact SafeControl element that
 * would cover it.
 */
using OBNOZO.Sdk.Rules;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;
using Mono.Cecil;
using System.Linq;

namespace OBNOZO.Rules.Correctness
{
    [RuleMetadata(typeof(CorrectnessGroup),
      CheckId = "SPC010202",
      DisplayName = "Declare element 'SafeControl' for each implemented WebControl",
      Description = "For each non-abstract class which is derived from 'System.Web.UI.WebControls.WebControl' a SafeControl entry must be placed inside the manifest.xml.",
      DefaultSeverity = Severity.Warning,
      SharePointVersion = new string[] { "12", "14", "15", "16" },
      Message = "Add missing 'SafeControl' for WebControl '{0}' (Assembly '{1}') in manifest.xml (expected <SafeControl Assembly=\"{2}\" Namespace=\"{3}\" TypeName=\"*\" Safe=\"True\" />).",
      Resolution = "Add element 'SafeControl' to manifest.xml for each WebControl (which is not abstract) in the assembly. See sample below: \r\n" +
                   "<code>" +
                   "  <Assemblies> \r\n" +
                   "    <Assembly Location=\"My.Assembly.dll\" DeploymentTarget=\"GlobalAssemblyCache\"> \r\n" +
                   "      <SafeControls> \r\n" +
                   "        <SafeControl \r\n" +
                   "          Assembly=\"My.Assembly.dll, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null\" \r\n" +
                   "          Namespace=\"My.Assembly.WebParts\"  \r\n" +
                   "          Safe=\"TRUE\"  \r\n" +
                   "          TypeName=\"*\"  \r\n" +
                   "          SafeAgainstScript=\"TRUE\" /> \r\n" +
                   "      </SafeControls> \r\n" +
                   "    </Assembly> \r\n" +
                   "  </Assemblies>" +
                   "</code>",
      Links = new string[] { "SafeControl Element", 
                             "http://msdn.microsoft.com/en-us/library/ms451053.aspx",
                             "How to: Mark Controls as Safe Controls",
                             "http://msdn.microsoft.com/en-us/library/ee805045.aspx"
      })]
    public class DeclareSafeControlEntryForWebControls : Rule<AssemblyFileReferenceWSP>
    {
        public override void Visit(AssemblyFileReferenceWSP target, NotificationCollection notifications)
        {
            // The reference's models are searched for the loaded assembly. If there is none, the
            // rule does nothing.
            var assemblyFile = target.Models.OfType<AssemblyFile>().FirstOrDefault();

            if (assemblyFile != null)
            {
                if (!assemblyFile.AssemblyReferencesSharePointAssembly())
                {
                    // no reference to SharePoint assembly
                    return;
                }

                // Only derived types are returned by this search. Abstract ones are skipped below,
                // since they are never instantiated on a page.
                foreach (var userControl in assemblyFile.TypesThatDerivesFromType("System.Web.UI.WebControls.WebControl"))
                {
                    if (userControl.IsAbstract == false)
                    {
                        // This null check sits inside the loop, so an assembly without a
                        // definition still gets enumerated but never reports.
                        if (assemblyFile.AssemblyDefinition == null)
                        {
                            continue;
                        }

                        // An entry counts as matching only if its Assembly string equals the full
                        // assembly name exactly, its Namespace equals the control's namespace
                        // exactly, its TypeName is "*" or the class's short name, and Safe is
                        // True. Any difference, such as in letter case, leaves the control
                        // undeclared.
                        var manifestDeclaration = target.SafeControls.Enum()
                            .Where(entry => entry.Assembly == assemblyFile.AssemblyDefinition.FullName)
                            .Where(entry => entry.Namespace == userControl.Namespace)
                            .Where(entry => entry.TypeName == "*" || entry.TypeName == userControl.Name)
                            .Where(entry => entry.Safe == TrueFalseMixed.True);

                        // An entry marked Safe="False" matching the control still leaves it
                        // flagged, because the Safe filter excludes that entry.
                        if (!manifestDeclaration.Any())
                        {
                            // The last two arguments fill in the suggested element, using the
                            // assembly's full name and the control's namespace.
                            var message = string.Format(this.MessageTemplate(), userControl.FullName, target.ReadableElementName, assemblyFile.AssemblyDefinition.FullName, userControl.Namespace);

                            // Suppression info comes from the control type, so it can be
                            // suppressed on the class itself.
                            this.Notify(target, message, notifications, userControl.GetSuppressMessageInfo());
                        }
                    }
                }
            }
        }
    }
}
