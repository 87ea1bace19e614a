/*
 * Records that a workflow needs the assembly holding its code-beside implementation. Visit
 * requires both CodeBesideAssembly and CodeBesideClass to be non-empty. It then looks the assembly
 * name up as an AssemblyFile through the assemblies provider and notifies a Needs relationship
 * when a dependency comes back.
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
    /// Workflow references Assmebly with implementation
    /// </summary>
    [DependencyMetadata(typeof(FeatureLevelDependencies), CheckId = "SPD016201", DisplayName = "Workflow references Assembly", Description = "Workflow references an Assembly in attribute 'CodeBesideAssembly'", Message = "Workflow '{0}' references Assembly '{1}'", SharePointVersion = new string[] { "12", "14", "15", "16" })]
    public class WorkflowReferencesAssembly : Dependency<WorkflowDefinition>
    {
        public override void Visit(WorkflowDefinition target, NotificationCollection notifications)
        {
            var rootApplication = target.ParentApplication;

            if (String.IsNullOrEmpty(target.CodeBesideAssembly))
            {
                return;
            }

            // An assembly named without a class is not treated as a reference.
            if (String.IsNullOrEmpty(target.CodeBesideClass))
            {
                return;
            }

            // The assembly name serves as both key and display name.
            var dependency = rootApplication.FindTargetDependency(typeof(AssemblyFile), target.CodeBesideAssembly, target.CodeBesideAssembly, new KnownAssembliesDependenciesProvider());

            if (dependency != null)
            {
                this.Notify(target, DependencyRelationship.Needs, dependency, notifications);
            }
        }
    }
}
