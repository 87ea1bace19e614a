/*
 * Reports each File entry of a feature Module whose source file cannot be located. Each entry's
 * Path, or its Url when Path is empty, is normalised to backslashes and then resolved one of two
 * ways. When the Module has a SetupPath, the file is looked up as a template path beneath it, and
 * files that ship with SharePoint are accepted. Otherwise the file is sought in IncludeFolders
 * subfolders, then among the solution's FEATURES template files, then among resource definitions,
 * and finally on disk beside the feature manifest. A notification is raised at the entry only when
 * every lookup fails.
 */
using System.Linq;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Dependencies;
using OBNOZO.Sdk.Extensibility;
using OBNOZO.Sdk.Helpers;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.Rules;

namespace OBNOZO.Rules.Correctness
{
    [RuleMetadata(typeof(CorrectnessGroup),
        CheckId = "SPC015302",
        DisplayName = "Add missing referenced File for Module",
        Description = "A Module in a Feature deploys files which are included in the feature as ElementFile. The rule checks if this referenced file is available or not.",
        DefaultSeverity = Severity.Error,
        SharePointVersion = new[] { "12", "14", "15", "16" },
        Message = "The Module '{0}' references File '{1}' which is not available in Feature '{2}' or which is not a SharePoint file.",
        Resolution = "Ensure that the referenced File in a Module is available. Check the name and location of the File. " +
                     "\r\nThe deployment of the Feature may fail if SharePoint cannot find the referenced file. " +
                     "\r\n" +
                     "See sample below: \r\n" +
                     "<code><Elements xmlns=\"http://schemas.microsoft.com/sharepoint/\"> \r\n" +
                     "   <Module Name=\"ModuleWithFile\"> \r\n" +
                     "      <File Path=\"ModuleWithFile\\SampleFileSource.txt\" Url=\"ModuleWithMissingFile/SampleFileUploaded.txt\" /> \r\n" +
                     "   </Module> \r\n" +
                     "</Elements></code> \r\n" +
                     "In the sample above the file 'SampleFileSource.txt' must be available in the parent feature, in subfolder 'ModuleWithFile'.")]
    public class AddMissingModuleFileToFeature : Rule<ModuleDefinition>
    {
        public override void Visit(ModuleDefinition target, NotificationCollection notifications)
        {
            // Only Modules inside a feature element manifest are checked; the parent of that
            // reference is the owning feature, used for path building and in the message.
            var targetReference = target.Parent as ElementManifestReference;
            
            if (targetReference != null)
            {   
                var feature =
                    (targetReference).Parent;

                // A Module with no File list has nothing to verify here; that case is reported by
                // the Declare File element in Module rule.
                if (target.File != null)
                {
                    // With a SetupPath, files are resolved relative to that path instead of the
                    // feature folder, and the method returns once this branch has run.
                    if (!string.IsNullOrEmpty(target.SetupPath))
                    {
                        // Leading and trailing backslashes are stripped so that joining with a
                        // single separator never doubles it, e.g. \Features\X\ becomes Features\X.
                        var setupPath = target.SetupPath.TrimStart('\\').TrimEnd('\\');

                        foreach (var fileReference in target.File)
                        {
                            // Path names the source file, and Url is the fallback when Path is
                            // empty; entries with neither are skipped.
                            var usedPath = fileReference.Path;
                            if (string.IsNullOrEmpty(usedPath))
                                usedPath = fileReference.Url;

                            if (!string.IsNullOrEmpty(usedPath))
                            {
                                usedPath = usedPath.Replace("/", "\\");

                                // Example: SetupPath Features\X and Path Pages/a.aspx give
                                // Features\X\Pages\a.aspx.
                                var filenameAsManifestFile = setupPath + @"\" + usedPath.TrimStart('\\');
                                

                                int[] languageId = null;
                                // Files that ship with SharePoint itself are never reported,
                                // whatever the solution contains.
                                if (KnownDependenciesProvider.IsSharePointTemplateFile(filenameAsManifestFile, out languageId))
                                    continue;

                                // Otherwise the combined path must be a template file packaged in
                                // the solution that owns this Module.
                                if (!TemplateFileHelper.IsTemplateFileInSolution(target.ParentApplication, filenameAsManifestFile))
                                {
                                    var message = string.Format(this.MessageTemplate(), target.ReadableElementName, usedPath, feature.ReadableElementName);
                                    Notify(fileReference, message, notifications, t => usedPath, target.GetSuppressMessageInfo());
                                }  
                            }
                        }

                        return;
                    }

                    // Without a SetupPath, each entry goes through four lookups in order, and the
                    // first one that succeeds skips the entry.
                    foreach (var fileReference in target.File)
                    {
                        var usedPath = fileReference.Path;
                        if (string.IsNullOrEmpty(usedPath))
                            usedPath = fileReference.Url;

                        if (!string.IsNullOrEmpty(usedPath))
                        {
                            usedPath = usedPath.Replace("/", "\\");


                            //try to find file on filesystem
                            var fileFilename = LongFilenameHelper.GetDirectoryName((feature).ManifestFile);

                            // IncludeFolders lets a Module take a file from a named subfolder or
                            // locale subfolder of the feature; a match there ends all checks for
                            // this entry.
                            if (!string.IsNullOrEmpty(target.IncludeFolders))
                            {
                                if (FileHasBeenFoundInSubfolderWithMatchingForIncludeFolders(feature, target, fileReference))
                                {
                                    //be sure that no checks will be performed here!
                                    continue;
                                }
                            }


                            var filenameAsManifestFile = fileFilename + @"\" + usedPath;
                            if (!string.IsNullOrEmpty(target.Path))
                                filenameAsManifestFile = fileFilename + @"\" + target.Path +@"\" + usedPath;



                            // This is the same relative location as seen inside the solution
                            // package under FEATURES. An empty Module Path leaves a double
                            // backslash, e.g. FEATURES\Feat\\a.txt, which the next line collapses.
                            var filenameAsWSP = "FEATURES\\" + feature.FeatureName + @"\" +target.Path +@"\" + usedPath;
                            filenameAsWSP = filenameAsWSP.Replace("\\\\", "\\");
                            if (TemplateFileHelper.IsTemplateFileInSolution(target.ParentApplication, filenameAsWSP))
                                continue;

                            // Resource locations are matched without the FEATURES prefix, e.g.
                            // Feat\Mod\a.txt, after the same double-backslash cleanup.
                            var locationAsResource = feature.FeatureName + @"\" + target.Path + @"\" + usedPath;
                            locationAsResource = locationAsResource.Replace(@"\\", @"\");


                            // Both sides are lowered before comparing, so the resource match
                            // ignores case.
                            var hasResource =
                                target.ParentApplication.ChildsOfType<ResourceDefinition>().Where(f => f.Location.ToLower() == locationAsResource.ToLower()).Any();


                            // The disk check runs last, only after the solution and resource
                            // lookups have both failed.
                            if (hasResource || LongFilenameHelper.FileExists(filenameAsManifestFile))
                                continue;


                            // The notification is placed on the File entry itself and carries the
                            // normalised path, while suppression still follows the Module.
                            var message = string.Format(this.MessageTemplate(), target.ReadableElementName, usedPath, feature.ReadableElementName);
                            Notify(fileReference, message, notifications, t => usedPath, target.GetSuppressMessageInfo());

                        }
                    }
                }
            }
        }

        // Searches the feature's element files for one that lies in a subfolder, e.g. location
        // de-de\a.txt splits into folder de-de and path a.txt. The path must equal the entry's
        // path, ignoring case. The folder must then equal IncludeFolders, ignoring case, or, when
        // IncludeFolders is one of the two locale wildcards, pass the locale pattern check.
        private bool FileHasBeenFoundInSubfolderWithMatchingForIncludeFolders(FeatureDefinition feature, ModuleDefinition moduleDefinition, FileDefinition fileReference)
        {
            var usedPath = fileReference.Path;
            if (string.IsNullOrEmpty(usedPath))
                usedPath = fileReference.Url;

            // An entry with neither Path nor Url can never be matched in a subfolder.
            if (string.IsNullOrEmpty(usedPath))
                return false;

            usedPath = usedPath.Replace("/", "\\");


            foreach (var reference in feature.ElementFiles)
            {
                //check if file is available in subfolder
                var value = reference.Location;

                // Element files in the feature root have no folder part, so they can never match.
                if (value.Contains("\\"))
                {
                    // Only the first backslash splits the location, so a\b\c.txt yields folder a
                    // and path b\c.txt.
                    var validFolder = value.Substring(0, value.IndexOf("\\"));
                    var validPath = value.Substring(value.IndexOf("\\") + 1);

                    if (usedPath.Equals(validPath, System.StringComparison.InvariantCultureIgnoreCase))
                    {
                        if (moduleDefinition.IncludeFolders == "??-??" || moduleDefinition.IncludeFolders == "??*-??*")
                        {
                            //special value for locale safe subfolders!
                            if (LocaleHelper.IsLocalePattern(validFolder))
                                return true;
                        }
                        else
                        {
                            if (validFolder.Equals(moduleDefinition.IncludeFolders, System.StringComparison.InvariantCultureIgnoreCase))
                                return true;
                        }
                    }
                }
            }

            return false;
        }



        private string ReplaceLanguageIdInPath(string templateFilename)
        {
            var folders = templateFilename.Split('\\');

            for (var i = 0; i < folders.Length; i++)
            {
                if (folders[i].Length == 4 || folders[i].Length == 5)
                {
                    var id = 0;
                    if (int.TryParse(folders[i], out id))
                    {
                        folders[i] = "1033";
                    }
                }
            }

            var combined = string.Join(@"\", folders);

            if (templateFilename.StartsWith(@"\")) combined = @"\" + combined;
            if (templateFilename.EndsWith(@"\")) combined += @"\";

            return combined;
        }
    }
}
