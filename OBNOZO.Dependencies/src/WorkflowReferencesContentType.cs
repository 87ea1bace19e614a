/*
 * Records that a workflow needs the content type given in TaskListContentTypeId. Visit skips
 * workflows without that ID. It looks
 * the ID up as a ContentTypeDefinition and notifies a Needs relationship when a dependency is
 * returned.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Assembly;
using OBNOZO.Sdk.Dependencies;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.WSP;


namespace OBNOZO.Dependencies
{
    /// <summary>
    /// Workflow can reference a contenttype in attribute 'TaskListContentTypeId'
    /// </summary>
    [DependencyMetadata(typeof(FeatureLevelDependencies), CheckId = "SPD016202", DisplayName = "Workflow references ContentType", Description = "Workflow references ContentType in attriute 'TaskListContentTypeId'", Message = "Workflow '{0}' references ContentType '{1}'", SharePointVersion = new string[] { "12", "14", "15", "16" })]
    public class WorkflowReferencesContentType : Dependency<WorkflowDefinition>
    {
        public override void Visit(WorkflowDefinition target, NotificationCollection notifications)
        {
            // An empty ID is treated as no task list content type.
            if (string.IsNullOrEmpty(target.TaskListContentTypeId))
            {
                return;
            }

            // The content type ID is both lookup key and display name; a null result records
            // nothing.
            var dependency =
                target.ParentApplication.FindTargetDependency(
                    typeof (ContentTypeDefinition), target.TaskListContentTypeId, target.TaskListContentTypeId,
                    new KnownDependenciesProvider());
            if (dependency != null)
            {
                this.Notify(target, DependencyRelationship.Needs, dependency, notifications);
            }
        }
    }
}
