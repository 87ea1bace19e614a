/*
 * Links each file entry of a feature's module to the element file, resource or template file it
 * deploys, or to an external placeholder when none matches. Visit accepts only modules that sit
 * under an ElementManifestReference, have a parent feature and have no SetupPath, then runs
 * CheckFile on every FileDefinition. CheckFile builds a backslash path and then either matches
 * element files by folder when IncludeFolders is set, or tries element files, resources and
 * template files in turn, stopping at the first match.
 */
using System;
using System.IO;
using System.Linq;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Assembly;
using OBNOZO.Sdk.Dependencies;
using OBNOZO.Sdk.Helpers;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;

namespace OBNOZO.Dependencies
{
    /// <summary>
    /// Module can reference a FileElement in the same Feature
    /// </summary>
    [DependencyMetadata(typeof(FeatureLevelDependencies), CheckId = "SPD015301", DisplayName = "Module references ElementFiles", Description = "Module can reference a ElementFile in the same Feature", Message = "Module '{0}' references ElementFile '{1}'", SharePointVersion = new string[] { "12", "14", "15", "16" })]
    public class ModuleReferencedElementFiles : Dependency<ModuleDefinition>
    {
        public override void Visit(ModuleDefinition moduleDefinition, NotificationCollection notifications)
        {
            FeatureDefinition parentFeature = null;

            var rootApplication = moduleDefinition.ParentApplication;
            // Modules reached any other way have no parent feature and are skipped.
            if (moduleDefinition.Parent is ElementManifestReference)
            {
                parentFeature = (moduleDefinition.Parent as ElementManifestReference).Parent;
            }

            if (parentFeature == null)
            {
                return;
            }
            // Any SetupPath value skips the whole module, so none of its files are checked.
            if (!String.IsNullOrEmpty(moduleDefinition.SetupPath))
            {
                return;
            }

            if (moduleDefinition.File!=null)
            {
                foreach (var file in moduleDefinition.File)
                {
                    CheckFile(moduleDefinition, parentFeature, file, notifications);
                }
            }
        }

        private void CheckFile(ModuleDefinition moduleDefinition, FeatureDefinition parentFeature, FileDefinition fileDefinition, NotificationCollection notifications)
        {
            string relativefolderForElementFiles = LongFilenameHelper.GetDirectoryName(parentFeature.ManifestFile);
            string usedPath = fileDefinition.Path;
            // Path takes precedence; Url is used only when Path is empty.
            if (string.IsNullOrEmpty(usedPath))
            {
                usedPath = fileDefinition.Url;
            }
            
            // The module Path is prefixed, so module Path Files and file Path a/b.aspx give
            // Files\a/b.aspx, which the slash replacement turns into Files\a\b.aspx.
            if(!String.IsNullOrEmpty(moduleDefinition.Path))
            {
                usedPath = moduleDefinition.Path + "\\" + usedPath;
            }
            
            if (!string.IsNullOrEmpty(usedPath))
            {
                usedPath = usedPath.Replace(@"/", @"\");
            }

            // Any exception raised while matching ends the check for this file with no
            // notification at all, not even the external one.
            try
            {
                // In this branch the method returns after the loop without the external fallback,
                // so an unmatched file records nothing.
                if (!String.IsNullOrEmpty(moduleDefinition.IncludeFolders))
                {
                    foreach (var elementFile in parentFeature.ElementFiles)
                    {
                        var pathToElementFile = elementFile.Location;
                        
                        // Locations with no backslash can never match in this branch.
                        if ( pathToElementFile.Contains("\\"))
                        {
                            // Splits at the first backslash, so de-DE\Pages\home.aspx gives folder
                            // de-DE and file Pages\home.aspx, which must equal usedPath ignoring
                            // case.
                            var folder = pathToElementFile.Substring(0, pathToElementFile.IndexOf("\\"));
                            var file = pathToElementFile.Substring(pathToElementFile.IndexOf("\\") + 1);

                            if (usedPath.Equals(file, StringComparison.InvariantCultureIgnoreCase))
                            {
                                //Check for languages in our PackageSchema XSD this attribute is a combination of several possible folders and values.
                                string directoryPattern = moduleDefinition.IncludeFolders;
                                switch (directoryPattern)
                                {
                                    // Both locale patterns share one test: the folder counts when
                                    // LocaleHelper.IsLocalePattern accepts it, so one module file
                                    // can need several localized element files.
                                    case "??-??":
                                    case "??*-??*":
                                        //Resources for specific localization
                                        if (LocaleHelper.IsLocalePattern(folder))
                                        {
                                            this.Notify(fileDefinition, DependencyRelationship.Needs, elementFile,notifications);
                                        }
                                        break;
                                    default:
                                        //Any other pattern is compared with the folder name
                                        if (folder.Equals(moduleDefinition.IncludeFolders, StringComparison.InvariantCultureIgnoreCase))
                                        {
                                            this.Notify(fileDefinition, DependencyRelationship.Needs, elementFile, notifications);
                                        }
                                        break;
                                }
                            }
                        }
                    }
                    return;
                }
                else
                {
                    // The ElementFile value is compared with the manifest folder combined with
                    // usedPath, so a manifest folder MyFeature and usedPath Pages\home.aspx give
                    // MyFeature\Pages\home.aspx.
                    var matchingFiles = (from t in parentFeature.ElementFiles where t.ElementFile.Equals(Path.Combine(relativefolderForElementFiles, usedPath), System.StringComparison.InvariantCultureIgnoreCase) select t).FirstOrDefault();
                    if ( matchingFiles!=null)
                    {
                        this.Notify(fileDefinition, DependencyRelationship.Needs, matchingFiles, notifications);
                        return;
                    }
                               
                    // Next, resources anywhere in the application are matched on Location, such as
                    // MyFeature\Pages\home.aspx.
                    var pathAsResourceFile = parentFeature.FeatureName + "\\" + usedPath;
                    var matchingResource= (from file in  moduleDefinition.ParentApplication.ChildsOfType<ResourceDefinition>() where file.Location.Equals(pathAsResourceFile, StringComparison.InvariantCultureIgnoreCase) select file).FirstOrDefault();
                    if ( matchingResource!=null)
                    {
                        this.Notify(fileDefinition, DependencyRelationship.Needs, matchingResource, notifications);
                        return;
                    }
                
                    // Last, template files are matched on a path under FEATURES, such as
                    // FEATURES\MyFeature\Pages\home.aspx.
                    var pathAsTemplateFile = "FEATURES\\" + parentFeature.FeatureName + "\\" + usedPath;
                    var matchingTemplateFile =  (from file in  moduleDefinition.ParentApplication.ChildsOfType<TemplateFileReference>() where file.Location.Equals(pathAsTemplateFile, StringComparison.InvariantCultureIgnoreCase) select file).FirstOrDefault();
                    if ( matchingTemplateFile!=null)
                    {
                        this.Notify(fileDefinition, DependencyRelationship.Needs, matchingTemplateFile, notifications);
                        return;
                    }
                }

                // When none of the three searches matches, the file is recorded as an external
                // ElementFile dependency, keyed and named by usedPath.
                this.Notify(fileDefinition, DependencyRelationship.Needs, new ExternalDependency(typeof(ElementFile), usedPath, usedPath, false), notifications);
            }
#pragma warning disable 168
            catch (System.Exception ex)
#pragma warning restore 168
            {
                //Wrong file specification
            }
        }
    }
}
