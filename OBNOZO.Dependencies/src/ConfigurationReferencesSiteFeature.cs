/*
 * Mirrors the web-scope rule for the SiteFeatures list of a site definition configuration. Every
 * listed feature is looked up as a FeatureDefinition, and each one found is reported as Activated
 * by the configuration.
 */
namespace OBNOZO.Dependencies
{
    using OBNOZO.Sdk;
    using OBNOZO.Sdk.Config;
    using OBNOZO.Sdk.Dependencies;
    using OBNOZO.Sdk.Dependencies.Categories;
    using OBNOZO.Sdk.Helpers;
    using OBNOZO.Sdk.Model;
    using OBNOZO.Sdk.Model.Extensions;

    /// <summary>
    /// SiteDefinition Configurations can refer to Features in Site scope.
    /// </summary>
    [DependencyMetadata(typeof(SolutionLevelDependencies), CheckId = "SPD010703", SharePointVersion = new string[] { "12", "14", "15", "16" }, DisplayName = "SiteDefinition Configuration activates Site Feature", Description = "SiteDefinition Configuration can reference Features in SiteFeatures", Message = "SiteDefinition Configuration '{0}' references Site Feature '{1}'")]
    public class ConfigurationReferencesSiteFeature : Dependency<ConfigurationDefinition>
    {
        /// <summary>
        /// <para>Called from framework | Starting to collect the references.</para>
        /// <para>SiteDefinition Configurations can refer to Features in Site scope.</para>
        /// </summary>
        /// <param name="target">ConfigurationDefinition to be collected.</param>
        /// <param name="notifications">Notifications which are collected until now.</param>
        public override void Visit(ConfigurationDefinition target, NotificationCollection notifications)
        {
            var parentApplication = target.ParentApplication;

            foreach (var siteFeature in target.SiteFeatures.Enum())
            {
                // The key goes through GetSafeFeatureId, while the untouched siteFeature.ID is
                // passed as the display name. The web-scope rule passes the raw ID in both places.
                var retVal =
                    parentApplication.FindTargetDependency(
                        typeof(FeatureDefinition),
                        siteFeature.ID.GetSafeFeatureId(), siteFeature.ID,
                        new KnownDependenciesProvider());

                // A null result skips only this feature. Other entries in SiteFeatures are still
                // checked, each on its own.
                if (retVal != null)
                {
                    this.Notify(target, DependencyRelationship.Activates, retVal, notifications);
                }
            }
        }
    }
}
