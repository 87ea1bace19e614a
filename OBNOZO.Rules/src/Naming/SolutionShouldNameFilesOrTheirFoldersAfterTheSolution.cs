/*
 * Checks that every file a solution deploys has the solution's name in its path or in its file
 * name, and reports one error per file that does not. Visit derives four name forms from the
 * solution name once. It then builds a path for each template file, root file, feature manifest
 * and site definition manifest, and hands each path to CheckFile. CheckFile gets the four forms by
 * position: the raw name, the name without its last dot segment, and the underscored versions of
 * both.
 */
using System;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Rules;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.Utilities;
using OBNOZO.Sdk;
using System.IO;

namespace OBNOZO.Rules.Naming
{
    /// <summary>
    /// Rule implementation.
    /// </summary>
    [RuleMetadata(
        typeof(NamingGroup),
        CheckId = "SPC080102", 
        DisplayName="Files or Folders should contain the name of the parent solution",
        Description = "Files or their folders should be named after the solution. This helps do make the file location unique to prevent overwriting of existing files and it is easier to see which WSP solution deployed the file. The rule is case sensitive.",
        DefaultSeverity = Severity.Error,
        SharePointVersion = new[] { "12", "14", "15", "16" },
        Message = "Correct the naming of file '{2}' and add either the solution name to the file name or put the file into a subfolder.",
        Resolution = "Change the name or location of the file. Use a subfolder which is named as the solution or start the filename with the solution name to increase maintainability. Replace \".\" with \"_\" in folder names. Examples: '{4}' or '{5}'"
        )]
    public class SolutionShouldNameFilesOrTheirFoldersAfterTheSolution : Rule<SolutionDefinition>
    {
        public override void Visit(SolutionDefinition solution, NotificationCollection notifications)
        {
            // A null name becomes the empty string. Every Contains check then succeeds, so no file
            // of such a solution is reported.
            var solutionname = solution.Name.OrEmptyStringIfNull();
            // The part after the last dot is dropped. "My.Project.wsp" gives "My.Project", and a
            // name without a dot is kept whole.
            var tempFilePrefix = solutionname.Contains(".") ? solutionname.Substring(0, solutionname.LastIndexOf(".")) : solutionname;

            // Dots become underscores to match paths that go through the same replacement.
            // "My.Project.wsp" gives "My_Project_wsp" and "My_Project".
            var expectedFilePrefix = solutionname.Replace(".", "_");
            var expectedFilePrefixShort = tempFilePrefix.Replace(".", "_");

            // Each collection may be null and is then skipped. Each location is prefixed with the
            // folder of its kind, such as \TEMPLATE\FEATURES\ for feature manifests, so the folder
            // test sees the whole path.
            if (solution.TemplateFiles != null)
            {
                foreach (var templateFileRef in solution.TemplateFiles)
                {
                    var loc = string.Format("\\TEMPLATE\\{0}", templateFileRef.Location);
                    CheckFile(solution, templateFileRef, loc, notifications, solutionname, tempFilePrefix, expectedFilePrefix, expectedFilePrefixShort, "template");
                }
            }

            if (solution.RootFiles != null)
            {
                foreach (var rootFileRef in solution.RootFiles)
                {
                    var loc = string.Format("\\{0}", rootFileRef.Location);
                    CheckFile(solution, rootFileRef, loc, notifications, solutionname, tempFilePrefix, expectedFilePrefix, expectedFilePrefixShort, "root");
                }
            }

            if (solution.FeatureManifests != null)
            {
                foreach (var featureRef in solution.FeatureManifests)
                {
                    var loc = string.Format("\\TEMPLATE\\FEATURES\\{0}", featureRef.Location);
                    CheckFile(solution, featureRef, loc, notifications, solutionname, tempFilePrefix, expectedFilePrefix, expectedFilePrefixShort, "feature manifest");
                }
            }

            if (solution.SiteDefinitionManifests != null)
            {
                foreach (var siteDefRef in solution.SiteDefinitionManifests)
                {
                    var loc = string.Format("\\TEMPLATE\\SiteTemplates\\{0}", siteDefRef.Location);
                    CheckFile(solution, siteDefRef, loc, notifications, solutionname, tempFilePrefix, expectedFilePrefix, expectedFilePrefixShort, "site definition manifest");
                }
            }
        }

        // By position, expectedFilePrefix holds the raw name, expectedFilePrefixShort the raw
        // short name, expectedSubFolder the underscored name and expectedSubFolderShort the
        // underscored short name. A file passes if its converted path contains either underscored
        // form, or its converted file name contains either raw form. All tests are case sensitive.
        private void CheckFile(SolutionDefinition solution, object file, string filepath, NotificationCollection notifications, string expectedFilePrefix, string expectedFilePrefixShort, string expectedSubFolder, string expectedSubFolderShort, string type)
        {
            var fileName = Path.GetFileName(filepath);

            // Take "My.Project.wsp" as an example. "IMAGES\My_Project\logo.png" becomes
            // "\TEMPLATE\IMAGES\My_Project\logo_png", which contains "My_Project", so the file
            // passes. "IMAGES\logo.png" matches none of the four forms and is reported.
            if (!filepath.Replace(".","_").Contains(expectedSubFolder) && !filepath.Replace(".", "_").Contains(expectedSubFolderShort) && !fileName.Replace(".", "_").Contains(expectedFilePrefix) && !fileName.Replace(".", "_").Contains(expectedFilePrefixShort))
            {
                    
                // {0} is the solution, {1} the file kind and {2} the path. {3} holds one
                // underscored name, or both joined by "' or '" when they differ. {4} is the short
                // folder plus the file name, e.g. "My_Project\logo.png", and {5} is the raw short
                // name plus the file name, e.g. "My.Project.logo.png".
                var msg = string.Format(this.MessageTemplate(), solution.ReadableElementName, type, filepath, expectedSubFolderShort == expectedSubFolder ? expectedSubFolder : expectedSubFolder + "' or '" + expectedSubFolderShort, expectedSubFolderShort + "\\" + fileName, expectedFilePrefixShort + "." + fileName);
                // The notification is attached to the file object, but its suppression info comes
                // from the solution.
                Notify(file, msg, notifications, solution.GetSuppressMessageInfo());
            }
        }
    }
}
