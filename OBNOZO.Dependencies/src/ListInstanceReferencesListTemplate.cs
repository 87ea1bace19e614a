/*
 * Connects a list instance to the list template named by its TemplateType. The template is
 * identified by a composite key made from the template type and a feature ID, which comes from the
 * instance's FeatureId or, when that is empty, from Parent.Parent.Id. Instances without a
 * TemplateType, and those that use a CustomSchema, which ListInstanceReferencesCustomSchema
 * handles, are skipped. A found template is recorded as a static dependency.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Dependencies;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;
using CustomProjects.SharePoint;
using OBNOZO.Sdk.Helpers;
using OBNOZO.Sdk.Model.Resources;
using OBNOZO.Sdk.Resources;

namespace OBNOZO.Dependencies
{
    [DependencyMetadataAttribute(typeof(FeatureLevelDependencies),
        CheckId = "SPD015401",
        DisplayName = "ListInstance references ListTemplate",
        Description = "A ListInstance can reference a ListTemplate in attribute 'TemplateType'",
        Message = "ListInstance '{0}' references ListTemplate '{1}'",
        SharePointVersion = new[] { "12", "14", "15", "16" })]
    public class ListInstanceReferencesListTemplate : Dependency<ListInstanceDefinition>
    {

        public override void Visit(ListInstanceDefinition listInstance, NotificationCollection notifications)
        {

            if (!listInstance.TemplateTypeSpecified)
            {
                return;
            }


            if (!string.IsNullOrEmpty(listInstance.CustomSchema))
            {
                return;
            }

            ISharePointApplication parentApp = listInstance.ParentApplication;

            // Example: TemplateType 101 with FeatureId set to F gives "101|F"; without a
            // FeatureId, Parent.Parent.Id takes the place of F.
            string id = listInstance.TemplateType.ToString() + "|";
            if (!string.IsNullOrEmpty(listInstance.FeatureId))
            {
                id = id + listInstance.FeatureId;
            }
            else
            {
                id = id + listInstance.Parent.Parent.Id;
            }
            // The composite key is the lookup's second value, and the bare template type is passed
            // as the third.
            var dependency = parentApp.FindTargetDependency(typeof(ListTemplateDefinition), id, listInstance.TemplateType.ToString(), new KnownDependenciesProvider());

            if (dependency != null)
            {
                Notify(listInstance, DependencyRelationship.Static, dependency,
                    notifications);
            }
        }
    }
}
