/*
 * Reports every file found under the package's folder on disk that nothing in the solution model
 * claims, so it would never be deployed. Visit walks all files below the folder holding the
 * manifest and turns each absolute path into a path relative to that folder. CheckFile then runs a
 * series of early-return exclusions, including tool folders, the manifest, debug symbols and every
 * location the manifest or a feature lays claim to. A file that survives all of them produces one
 * warning naming its relative path.
 */
using OBNOZO.Sdk.Rules;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.Helpers;
using System.Linq;

namespace OBNOZO.Rules.Correctness
{
    /// <summary>
    /// Rule 010104
    /// </summary>
    [RuleMetadata(typeof(CorrectnessGroup),
       CheckId = "SPC010104",
       DisplayName = "Remove unused files from Solution package",
       Description = "Files in the solution package which are not listed in manifest.xml or in a feature.xml should be removed from the package.",
       DefaultSeverity = Severity.Warning,
       SharePointVersion = new string[] { "12", "14", "15", "16" },
       Message = "Remove file '{0}' from the Solution package because it is not listed in manifest.xml or in a feature.xml and will not be deployed.",
       Resolution = "Delete the file from the package or update the manifest.xml to include the file."
   )]
    public class RemoveUnusedFilesFromPackage : Rule<SolutionDefinition>
    {
        public override void Visit(SolutionDefinition target, NotificationCollection notifications)
        {
            var packageRootDirectory = LongFilenameHelper.GetDirectoryName(target.ManifestFile);

            // The search is recursive, so files in nested feature and template folders are checked
            // as well.
            foreach (var file in LongFilenameHelper.GetFiles(packageRootDirectory, System.IO.SearchOption.AllDirectories))
            {
                // Adding one to the root length also drops the separator, so root "C:\pkg" and
                // file "C:\pkg\Feat\a.xml" (or "/pkg/Feat/a.xml") give "Feat\a.xml", which is the
                // form the model's Location values are compared against.
                var relativeFilename = file.Substring(packageRootDirectory.Length + 1).Replace('/', '\\');

                this.CheckFile(target, notifications, relativeFilename);
            }
        }

        private void CheckFile(SolutionDefinition target, NotificationCollection notifications, string relativeFilename)
        {
            // A backslash must come before "XAP_", so only a folder below the root whose name
            // starts that way matches.
            if (relativeFilename.Contains("\\XAP_"))
            {
                // file was hosted in a SPX/SPDesigner project -> skip
                return;
            }

            // Only the manifest at the package root is excluded here; a manifest.xml inside a
            // subfolder has a longer relative path and goes on to the checks below.
            if (relativeFilename.Equals("manifest.xml", System.StringComparison.InvariantCultureIgnoreCase))
            {
                return;
            }

            if (relativeFilename.EndsWith(".pdb", System.StringComparison.InvariantCultureIgnoreCase))
            {
                return;
            }

            // This is an ordinal, case-sensitive substring test anywhere in the path.
            if (relativeFilename.Contains("_Source"))
            {
                return;
            }

            if (target.Assemblies.Enum().Any(file => file.Location.Equals(relativeFilename, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                return;
            }

            if (target.FeatureManifests != null)
            {
                foreach (var manifest in target.FeatureManifests)
                {
                    var featureName = manifest.FeatureName;

                    // Any file under a feature's folder counts as used, whether or not feature.xml
                    // lists it. Unlike the other tests, this comparison is case-sensitive and uses
                    // the current culture.
                    if (relativeFilename.StartsWith(featureName + "\\"))
                    {
                        return;
                    }
                }
            }

            if (target.TemplateFiles.Enum().Any(file => file.Location.Equals(relativeFilename, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                return;
            }

            if (target.RootFiles.Enum().Any(file => file.Location.Equals(relativeFilename, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                return;
            }

            if (target.Resources.Enum().Any(file => file.Location.Equals(relativeFilename, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                return;
            }

            if (target.DwpFiles.Enum().Any(file => file.Location.Equals(relativeFilename, System.StringComparison.InvariantCultureIgnoreCase)))
            {
                return;
            }

            if (target.ApplicationResourceFiles != null)
            {
                // Items can hold both kinds of resource definition, so each kind is filtered and
                // matched against the relative path separately.
                if (target.ApplicationResourceFiles.Items.Enum().Where(file => file is App_GlobalResourceFileDefinition).Cast<App_GlobalResourceFileDefinition>().Any(file => file.Location.Equals(relativeFilename, System.StringComparison.InvariantCultureIgnoreCase)))
                {
                    return;
                }

                if (target.ApplicationResourceFiles.Items.Enum().Where(file => file is ApplicationResourceFileDefinition).Cast<ApplicationResourceFileDefinition>().Any(file => file.Location.Equals(relativeFilename, System.StringComparison.InvariantCultureIgnoreCase)))
                {
                    return;
                }
            }

            if (target.Assemblies != null)
            {
                // Class resources are nested under each assembly, so assemblies with no
                // ClassResources are skipped before their entries are flattened.
                if (target.Assemblies.Where(assembly => assembly.ClassResources != null).SelectMany(assembly => assembly.ClassResources).Any(classresource => classresource.Location.Equals(relativeFilename, System.StringComparison.InvariantCultureIgnoreCase)))
                {
                    return;
                }
            }


            // The message template only uses the file path; the solution id is passed as an extra
            // argument.
            var message = string.Format(this.MessageTemplate(), relativeFilename, target.SolutionId);
            this.Notify(target, message, notifications, target.GetSuppressMessageInfo());
        }
    }
}
