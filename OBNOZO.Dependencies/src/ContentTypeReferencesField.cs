/*
 * Reports the fields a content type needs. GetReferencedFieldsForContentType resolves the content
 * type's field references against its parent application, and each returned field becomes a
 * Requires notification. Content types declared inside a list definition are skipped before any
 * lookup.
 */
namespace OBNOZO.Dependencies
{
    using OBNOZO.Sdk;
    using OBNOZO.Sdk.Config;
    using OBNOZO.Sdk.Dependencies;
    using OBNOZO.Sdk.Dependencies.Categories;
    using OBNOZO.Sdk.Model;
    using OBNOZO.Sdk.Helpers;

    /// <summary>
    /// ContentTypes can reference Fields in child 'FieldRefs'
    /// </summary>
    [DependencyMetadata(typeof(FeatureLevelDependencies), CheckId = "SPD015201", SharePointVersion = new string[] { "12", "14", "15", "16" }, DisplayName = "ContentType references Field", Description = "ContentType can reference Fields", Message = "ContentType '{0}' references Field '{1}'")]
    public class ContentTypeReferencesField : Dependency<ContentTypeDefinition>
    {
        /// <summary>
        /// <para>Called from OBNOZO.Dependencies | Starting to collect the references.</para>
        /// <para>ContentType can reference Fields in child 'FieldRefs'</para>
        /// </summary>
        /// <param name="target">The content type to be analyzed.</param>
        /// <param name="notifications">Notifications which are collected until now.</param>
        public override void Visit(ContentTypeDefinition target, NotificationCollection notifications)
        {
            if (target.Parent is ListDefinition) return; // A list content type can't define a new field.
            // The helper returns the resolved fields themselves, so there is no per-item null
            // check. The foreach does require the returned sequence itself to be non-null.
            var referencedFields = ContentTypeHelper.GetReferencedFieldsForContentType(target, target.ParentApplication);
            foreach (var referenceField in referencedFields)
            {
                // There is one notification per returned field, in the helper's order. The loop
                // adds no filtering of its own.
                this.Notify(target, DependencyRelationship.Requires, referenceField, notifications);
            }
        }
    }
}
