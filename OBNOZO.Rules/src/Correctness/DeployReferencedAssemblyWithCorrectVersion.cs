/*
 * Checks each non-system assembly that an assembly references against any assembly with the same
 * simple name deployed anywhere in the parent application. If the names match but the full
 * identities differ, it raises a warning naming both identities and the package the other assembly
 * ships in. References with no same-named assembly in the application produce nothing.
 */
using OBNOZO.Sdk.Rules;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;
using Mono.Cecil;
using System.Linq;
using OBNOZO.Sdk.Helpers;

namespace OBNOZO.Rules.Correctness
{
    [RuleMetadata(typeof(CorrectnessGroup),
       CheckId = "SPC010203",
       DisplayName = "Deploy referenced Assembly with correct version, culture and public key token",
       Description = "If an assembly references a different assembly then version, culture and public key token of the referenced assembly must be the same or use BindingRedirects.",
       DefaultSeverity = Severity.Warning,
       SharePointVersion = new string[] { "12", "14", "15", "16" },
       Message = "Assembly '{0}' references Assembly with name '{1}' which is deployed in solution '{4}', but version, public key token or culture are different. Deploy the correct assembly or use BindingRedirects to map different versions of an assembly. Expected assembly: '{2}', available assembly: '{3}'",
       Resolution = "Deploy the referenced Assembly with the correct version, culture and public key token or use BindingRedirects to map different versions of the assembly correctly."
   )]
    public class DeployReferencedAssemblyWithCorrectVersion : Rule<AssemblyFile>
    {
        public override void Visit(AssemblyFile target, NotificationCollection notifications)
        {
            // With no loaded definition, neither the references nor a suppression target can be
            // read.
            if (target.AssemblyDefinition == null)
            {
                return;
            }

            // The references come from the assembly's metadata. ToList takes a fixed snapshot
            // before the search inside the loop.
            foreach (var reference in target.ReferencedAssemblies().ToList())
            {
                // AssemblyHelper decides what counts as a system assembly, and such references are
                // never compared.
                if (AssemblyHelper.IsSystemAssembly(reference.Name))
                {
                    // assemblies which are part of SharePoint or System are not checked
                    continue;
                }

                // The search covers the whole parent application, not just this package, and takes
                // an assembly whose full identity matches if one exists, else the first whose
                // simple name matches. An assembly that references a library of its own name will
                // therefore be compared with itself.
                var otherAssemblyInSolutionTheSameName =
                    target.ParentApplication.ChildsOfType<AssemblyFile>()
                    .Where(assembly => assembly.AssemblyDefinition != null)
                    .Where(assembly => assembly.AssemblyDefinition.Name.Name == reference.Name)
                    .OrderBy(assembly => assembly.AssemblyDefinition.FullName == reference.FullName ? 0 : 1)
                    .FirstOrDefault();

                if (otherAssemblyInSolutionTheSameName != null)
                {
                    if (otherAssemblyInSolutionTheSameName.AssemblyDefinition != null)
                    {
                        if (otherAssemblyInSolutionTheSameName.AssemblyDefinition.FullName != reference.FullName)
                        {
                            // The arguments fill the placeholders in order: referencing assembly,
                            // matched assembly, expected identity, available identity and the
                            // matched assembly's package name.
                            var message = string.Format(this.MessageTemplate(), target.ReadableElementName, otherAssemblyInSolutionTheSameName.ReadableElementName, reference.FullName, otherAssemblyInSolutionTheSameName.AssemblyDefinition.FullName, otherAssemblyInSolutionTheSameName.ParentPackage.PackageName);

                            this.Notify(target, message, notifications, target.AssemblyDefinition.GetSuppressMessageInfo());
                        }
                    }
                }
            }
        }
    }
}
