/*
 * For each feature listed in a site definition configuration's WebFeatures, looks up the matching
 * FeatureDefinition and records that the configuration Activates it. The raw feature ID serves as
 * both the lookup key and the display name. The site-scope counterpart differs only in passing a
 * converted ID as the key.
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
    /// SiteDefinition Configuration can reference Features
    /// </summary>
    [DependencyMetadata(typeof(SolutionLevelDependencies), CheckId = "SPD010703", SharePointVersion = new string[] { "12", "14", "15", "16" }, DisplayName = "SiteDefinition Configuration activates Web Feature", Description = "SiteDefinition Configuration can reference Features in WebFeatures", Message = "SiteDefinition Configuration '{0}' references Web Feature '{1}'")]
    public class ConfigurationReferencesWebFeature : Dependency<ConfigurationDefinition>
    {
        /// <summary>
        /// <para>Called from framework | Starting to collect the references.</para>
        /// <para>SiteDefinition Configuration can refer to Features in Web scope.</para>
        /// </summary>
        /// <param name="target">ConfigurationDefinition to be collected.</param>
        /// <param name="notifications">Notifications which are collected until now.</param>
        public override void Visit(ConfigurationDefinition target, NotificationCollection notifications)
        {
            var parentApplication = target.ParentApplication;

            // There is one lookup per listed entry, in list order. A feature listed twice is
            // looked up twice.
            foreach (var webFeature in target.WebFeatures.Enum())
            {
                var retVal =
                    parentApplication.FindTargetDependency(
                        typeof(FeatureDefinition),
                        webFeature.ID, webFeature.ID,
                        new KnownDependenciesProvider());

                // When the lookup returns null, this entry is skipped and the loop goes on with
                // the next one. Other web features of the configuration can still be reported.
                if (retVal != null)
                {
                    this.Notify(target, DependencyRelationship.Activates, retVal, notifications);
                }
            }
        }
    }
}
