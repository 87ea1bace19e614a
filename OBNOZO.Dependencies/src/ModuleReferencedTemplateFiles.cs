/*
 * Links a module to the template files that its SetupPath and file entries point to. Each file's
 * Path is joined to the trimmed SetupPath, and the result is looked up as a template file
 * reference. Every hit becomes a static dependency. Modules without a SetupPath or without files,
 * and files with an empty Path, are skipped.
 */
using System;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Dependencies;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;

namespace OBNOZO.Dependencies
{          
    [DependencyMetadataAttribute(typeof(FeatureLevelDependencies),
        CheckId = "SPD015302",
        DisplayName = "Module references TemplateFiles",
        Description = "Module can reference a TemplateFile via attribute 'SetupPath'",
        Message = "Module '{0}' references TemplateFile '{1}'",
        SharePointVersion = new[] { "12", "14", "15", "16" })]
    public class ModuleReferencedTemplateFiles : Dependency<ModuleDefinition>
    {
        public override void Visit(ModuleDefinition moduleDefinition, NotificationCollection notifications)
        {
            ISharePointApplication parentApp = moduleDefinition.ParentApplication;
            
            if (string.IsNullOrEmpty(moduleDefinition.SetupPath))
            {
                return;
            }
            if (moduleDefinition.File != null)
            {
                // Trimming the outer backslashes keeps the join below from doubling them:
                // "\Features\X\" becomes "Features\X".
                var path = moduleDefinition.SetupPath.TrimStart('\\').TrimEnd('\\');

                foreach (FileDefinition file in moduleDefinition.File)
                {
                    if (!string.IsNullOrEmpty(file.Path))
                    {

                        // Example: SetupPath "Features\X" and file Path "\Pages\a.aspx" give
                        // "Features\X\Pages\a.aspx".
                        string filePath = path + @"\" + file.Path.TrimStart('\\');
                        var dependency = parentApp.FindTargetDependency(typeof(TemplateFileReference), filePath, filePath, new KnownDependenciesProvider());
                        // A file whose joined path has no matching template file produces no
                        // record, and the loop moves on to the next file.
                        if (dependency != null)
                        {
                            Notify(moduleDefinition, DependencyRelationship.Static, dependency, notifications);
                        }
                    }
                }
            }
        }
    }
}
