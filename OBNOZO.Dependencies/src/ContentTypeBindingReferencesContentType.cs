/*
 * Reports that a ContentTypeBinding Inherits from the content type whose ID it carries. Visit
 * hands the binding and its parent application to NotifyReferencedContentType. That method
 * resolves a ContentTypeDefinition keyed by ContentTypeId and adds one notification when a match
 * exists.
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
    /// ContentTypeBinding can reference ContentTypes
    /// </summary>
    [DependencyMetadata(typeof(FeatureLevelDependencies), CheckId = "SPD015601", SharePointVersion = new string[] { "12", "14", "15", "16" }, DisplayName = "ContentTypeBinding references ContentType", Description = "ContentTypeBinding references a ContentType in attribute 'ContentTypeId'", Message = "ContentTypeBinding '{0}' references ContentType '{1}'")]
    public class ContentTypeBindingReferencesContentType : Dependency<ContentTypeBindingDefinition>
    {
        /// <summary>
        /// <para>Called from framework | Starting to collect the references.</para>
        /// <para>ContentTypeBindings can reference ContentTypes</para>
        /// </summary>
        /// <param name="contentTypeBinding">The content type binding to be analyzed.</param>
        /// <param name="notifications">Notifications which are collected until now.</param>
        public override void Visit(ContentTypeBindingDefinition contentTypeBinding, NotificationCollection notifications)
        {
            var parentApplication = contentTypeBinding.ParentApplication;
            this.NotifyReferencedContentType(parentApplication, contentTypeBinding, notifications);
        }

        private void NotifyReferencedContentType(ISharePointApplication parentApplication,
            ContentTypeBindingDefinition contentTypeBinding, NotificationCollection notifications)
        {
            // Key and name come from the same member. ContentTypeId is both the lookup key and
            // the display name, as the ListInstance rule passes ListUrl in both places.
            var retVal =
                parentApplication.FindTargetDependency(
                    typeof(ContentTypeDefinition),
                    contentTypeBinding.ContentTypeId, contentTypeBinding.ContentTypeId,
                    new KnownDependenciesProvider());
            // A binding whose ContentTypeId resolves to nothing gets no notification, and each
            // binding yields at most one.
            if (retVal == null) return;
            this.Notify(contentTypeBinding, DependencyRelationship.Inherits, retVal, notifications);
        }
    }
}
