/*
 * Ties a delegate control to the assembly named in ControlAssembly. The lookup runs only when both
 * ControlAssembly and ControlClass are set, even though only the assembly name is searched for. It
 * uses the assembly-specific known-dependencies provider, and a found assembly file is recorded as
 * a static dependency.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Dependencies;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;
using CustomProjects.SharePoint;
using System.Reflection;
using OBNOZO.Sdk.Assembly;

namespace OBNOZO.Dependencies
{
    [DependencyMetadataAttribute(typeof(FeatureLevelDependencies),
        CheckId = "SPD016101",
        DisplayName = "Control references Assembly",
        Description = "DelegateControl references an assembly in attribute 'ControlAssembly' and 'ControlClass' which contains the code of the control.",
        Message = "Control '{0}' references Assembly '{1}'",
        SharePointVersion = new[] { "12", "14", "15", "16" }
        )]
    public class ControlReferencesAssembly : Dependency<DelegateControlDefinition>
    {
        public override void Visit(DelegateControlDefinition target, NotificationCollection notifications)
        {
            ISharePointApplication parentApp = target.ParentApplication;

            // A control without an assembly, or without a class, is treated as having no code
            // reference, and Visit returns without a lookup.
            if (string.IsNullOrEmpty(target.ControlAssembly))
            {
                return;
            }

            if (string.IsNullOrEmpty(target.ControlClass))
            {
                return;
            }


            // The assembly string is used as both lookup values, and
            // KnownAssembliesDependenciesProvider lets assemblies outside the package resolve as
            // well.
            var dependency = parentApp.FindTargetDependency(typeof(AssemblyFile), target.ControlAssembly, target.ControlAssembly,
                new KnownAssembliesDependenciesProvider());
            if (dependency != null)
            {
                Notify(target, DependencyRelationship.Static, dependency,
                    notifications);
            }
        }
    }
}
