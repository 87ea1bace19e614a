/*
 * Reports features whose ReceiverAssembly cannot be matched to an assembly in the analysed
 * solutions. Features with no receiver are skipped, and so are names starting with the platform
 * and system prefixes. For the rest, the receiver's simple name is looked up among the
 * application's assemblies. No match raises the plain message. A match by name whose identity
 * differs, as judged by AssemblyHelper.IsSameAssembly, raises the same message extended with the
 * found assembly's full name and the differing attributes. When the found assembly sits in another
 * package, that package's name is added too.
 */
using Mono.Cecil;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Dependencies;
using OBNOZO.Sdk.Helpers;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.Rules;

namespace OBNOZO.Rules.Correctness
{
    /// <summary>
    /// This rule checks if a Feature in attribute ReceiverAssembly references an assembly
    /// that is not available.
    /// </summary>
    [RuleMetadata(typeof(CorrectnessGroup),
        CheckId = "SPC012121",
        DisplayName = "Add missing assembly for 'ReceiverAssembly' in Feature",
        Description = "If a Feature references an assembly in attribute 'ReceiverAssembly' the assembly should be available.",
        DefaultSeverity = Severity.CriticalWarning,
        Message = "The ReceiverAssembly '{0}' in Feature '{1}' could not be found in the WSP solutions.",
        Resolution = "Add missing Assembly to the WSP package or include the WSP with the Assembly in the analysis. ",
        SharePointVersion = new string[] { "12", "14", "15", "16" })]
    public class AddMissingAssemblyForFeatureReceiverAssembly : Rule<FeatureDefinition>
    {
        /// <summary>
        /// Visits the specified application.
        /// </summary>
        /// <param name="target">FeatureDefinition reference.</param>
        /// <param name="notifications">The notifications.</param>
        public override void Visit(FeatureDefinition target, NotificationCollection notifications)
        {
            // No receiver assembly means nothing to resolve.
            if (string.IsNullOrEmpty(target.ReceiverAssembly))
            {
                return;
            }

            // The test is a case-sensitive prefix match on the raw attribute text and runs before
            // any parsing, e.g. a value starting "System.Web, Version=" is skipped here.
            if (AssemblyIsSharePointOrSystemAssembly(target.ReceiverAssembly))
            {
                return;
            }

            // Only the Name part of the parsed reference is used for the lookup; the full
            // reference is kept for the identity comparison below.
            AssemblyNameReference ar = AssemblyNameReference.Parse(target.ReceiverAssembly);

            // Looking up by simple name finds an assembly even when its version, culture or public
            // key token differ; those differences are reported by the identity check below.
            IDependencyInformationProvider depencencyReference = target
            .ParentApplication.FindTargetDependency(typeof(AssemblyFile), ar.Name, ar.Name);


            // No assembly with that simple name was found in any analysed package, so the plain
            // message is raised and the check ends.
            if (depencencyReference == null)
            {
                string msg = string.Format(this.MessageTemplate(), target.ReceiverAssembly, target.ReadableElementName);
                this.Notify(target, msg, notifications, t => t.Id, target.GetSuppressMessageInfo());
                return;
            }
            // A match that is not an AssemblyFile, or whose AssemblyDefinition is null, gets no
            // identity check and no notification.
            if (depencencyReference is AssemblyFile && ((AssemblyFile)depencencyReference).AssemblyDefinition != null)
            {
                // test also assembly attributes
                AssemblyNameDefinition fnd = ((AssemblyFile)depencencyReference).AssemblyDefinition.Name;
                // Starts empty and is passed by ref; whatever it holds after IsSameAssembly is
                // joined with commas into the note.
                string[] failingAttributes = new string[0];
                if (!AssemblyHelper.IsSameAssembly(fnd, ar, ref failingAttributes))
                {
                    // The format arguments are given in reverse order of use: {1} is the failing
                    // attributes and {0} the found full name, e.g. failing attributes ["Version"]
                    // produce "different assembly attributes Version".
                    string additionalText = string.Format("\r\nNOTE: An assembly with the same name has been found, but with different assembly attributes {1}. Found assembly: '{0}'", fnd.FullName, string.Join(",", failingAttributes));
                    // Package names are compared as strings; the package is named only when the
                    // found assembly lives in a different package than the feature.
                    if (target.ParentPackage.PackageName != ((AssemblyFile)depencencyReference).ParentPackage.PackageName)
                    {
                        additionalText += string.Format(" in Solution '{0}'", ((AssemblyFile)depencencyReference).ParentPackage.PackageName);
                    }
                    string msg = string.Format(this.MessageTemplate(), target.ReceiverAssembly, target.ReadableElementName);
                    this.Notify(target, msg + additionalText, notifications, t => t.Id, target.GetSuppressMessageInfo());
                }
            }
        }

        // Returns true for names starting, case-sensitively, with one of the three listed
        // prefixes; such receiver assemblies are never looked up or reported.
        private bool AssemblyIsSharePointOrSystemAssembly(string assemblyName)
        {
            // ignore SP assemblies and some basic assemblies
            if (assemblyName.StartsWith("Microsoft.SharePoint"))
            {
                return true;
            }

            if (assemblyName.StartsWith("Microsoft.Office"))
            {
                return true;
            }

            if (assemblyName.StartsWith("System"))
            {
                return true;
            }

            return false;
        }
    }
}
