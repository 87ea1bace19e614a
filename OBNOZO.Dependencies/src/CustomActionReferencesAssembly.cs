/*
 * Records that a custom action needs the assembly named in its ControlAssembly attribute. Visit
 * returns early unless both ControlAssembly and ControlClass are non-empty. It then looks the
 * assembly name up as an AssemblyFile through the assemblies provider and notifies a Needs
 * relationship when the lookup returns something.
 */
using System;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Assembly;
using OBNOZO.Sdk.Dependencies;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;

namespace OBNOZO.Dependencies
{
    /// <summary>
    /// CustomAction in Feature references Assembly
    /// </summary>
    [DependencyMetadata(typeof(FeatureLevelDependencies), CheckId = "SPD015701", DisplayName = "CustomAction references Assembly", Description = "CustomAction can reference an Assembly in attribute 'ControlAssembly'", Message = "CustomAction '{0}' references Assembly '{1}'", SharePointVersion = new string[] { "12", "14", "15", "16" })]
    public class CustomActionReferencesAssembly : Dependency<CustomActionDefinition>
    {
        public override void Visit(CustomActionDefinition customAction, NotificationCollection notifications)
        {
            var rootApplication = customAction.ParentApplication;

            if (String.IsNullOrEmpty(customAction.ControlAssembly))
            {
                return;
            }

            // An assembly named without a class is not counted as a reference, so nothing is
            // recorded for it.
            if (String.IsNullOrEmpty(customAction.ControlClass))
            {
                return;
            }

            // The assembly name serves as both key and display name.
            var dependency = rootApplication.FindTargetDependency(typeof(AssemblyFile), customAction.ControlAssembly, customAction.ControlAssembly, new KnownAssembliesDependenciesProvider());

            if (dependency != null)
            {
                this.Notify(customAction, DependencyRelationship.Needs, dependency, notifications);
            }
        }
    }
}
