/*
 * Reports that a custom action Requires the image its CommandUIExtension points to.
 * GetImageUrlAsTemplateFileLocation turns the action's image reference into a template-file
 * location, which is then resolved as a TemplateFileReference.
 */
namespace OBNOZO.Dependencies
{
    using OBNOZO.Sdk;
    using OBNOZO.Sdk.Config;
    using OBNOZO.Sdk.Dependencies;
    using OBNOZO.Sdk.Dependencies.Categories;
    using OBNOZO.Sdk.Model;
    using OBNOZO.Sdk.Model.Extensions;

    /// <summary>
    /// CustomActions can reference an Image in attribute CommandUIExtension
    /// </summary>
    [DependencyMetadata(typeof(FeatureLevelDependencies), CheckId = "SPD015703", SharePointVersion = new string[] { "12", "14", "15", "16" }, DisplayName = "Custom Action references Images", Description = "CustomAction can reference an image in child 'CommandUIExtension'", Message = "Custom Action '{0}' references Image '{1}'")]
    public class CustomActionReferencesImages : Dependency<CustomActionDefinition>
    {
        /// <summary>
        /// <para>Called from framework | Starting to collect the references.</para>
        /// <para>CustomAction can reference an image in child 'CommandUIExtension' content attribute.</para>
        /// </summary>
        /// <param name="customAction">The custom action to be analyzed.</param>
        /// <param name="notifications">Notifications which are collected until now.</param>
        public override void Visit(CustomActionDefinition customAction, NotificationCollection notifications)
        {
            var parentApplication = customAction.ParentApplication;
            // Only one image location is taken per custom action, so each action yields at most
            // one notification from this rule.
            var imageUrl = customAction.GetImageUrlAsTemplateFileLocation();
            // A null or empty location ends the visit before any lookup is made.
            if (string.IsNullOrEmpty(imageUrl))
            {
                return;
            }

            // The converted location is passed as both key and display name, not the original URL.
            var target = parentApplication.FindTargetDependency(typeof(TemplateFileReference),
                            imageUrl, imageUrl,
                            new KnownDependenciesProvider());
            // Locations that match no template file come back as null and add nothing.
            if (target != null)
            {
                this.Notify(customAction, DependencyRelationship.Requires, target, notifications);
            }
        }
    }
}
