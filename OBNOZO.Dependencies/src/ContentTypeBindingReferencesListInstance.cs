/*
 * Reports that a ContentTypeBinding is tied to the list instance named by its ListUrl. Visit
 * passes the binding and its parent application to NotifyReferencedContentType. That method
 * resolves a ListInstanceDefinition using ListUrl as both key and display name, and adds an
 * Inherits notification when a match is found.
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
    /// ContentTypeBinding can reference ListInstances
    /// </summary>
    [DependencyMetadata(typeof(FeatureLevelDependencies), CheckId = "SPD015602", SharePointVersion = new string[] { "12", "14", "15", "16" }, DisplayName = "ContentTypeBinding references ListInstance", Description = "ContentTypeBinding references a ListInstance in attribute 'ListUrl'", Message = "ContentType '{0}' references ListInstance '{1}'")]
    public class ContentTypeBindingReferencesListInstance : Dependency<ContentTypeBindingDefinition>
    {
        /// <summary>
        /// <para>Called from framework | Starting to collect the references.</para>
        /// <para>ContentTypeBindings can reference ListInstances</para>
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
            // ListUrl is the only binding value consulted here. The binding's ContentTypeId is
            // handled by the sibling rule ContentTypeBindingReferencesContentType.
            var retVal =
                parentApplication.FindTargetDependency(
                    typeof(ListInstanceDefinition),
                    contentTypeBinding.ListUrl, contentTypeBinding.ListUrl,
                    new KnownDependenciesProvider());
            // An unresolved ListUrl ends the method with no notification, so each binding yields
            // at most one.
            if (retVal == null) return;
            // The relationship is Inherits, not Requires, matching the content type binding rule.
            this.Notify(contentTypeBinding, DependencyRelationship.Inherits, retVal, notifications);
        }
    }
}
