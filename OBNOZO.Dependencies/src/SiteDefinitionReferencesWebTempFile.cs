/*
 * Visits the manifest reference of a site definition. It returns at once when the reference
 * carries no site definition, or when the site definition has no configurations. Otherwise it
 * walks each configuration's site and web feature lists, then the templates of every WebTemp file
 * attached to the manifest reference.
 */
namespace OBNOZO.Dependencies
{
    using OBNOZO.Sdk;
    using OBNOZO.Sdk.Config;
    using OBNOZO.Sdk.Dependencies;
    using OBNOZO.Sdk.Model;
    using OBNOZO.Sdk.Model.Extensions;

    /// <summary>
    /// SiteDefinition can have references to WebTempFile
    /// </summary>
    [DependencyMetadata(typeof(SolutionLevelDependencies), CheckId = "SPD010702", SharePointVersion = new string[] { "12", "14", "15", "16" }, DisplayName = "SiteDefinition references WebTempFile", Description = "SiteDefinition can have references to WebTempFile in different languages", Message = "SiteDefinition '{0}' references WebTempFile '{1}'")]
    public class SiteDefinitionReferencesWebTempFile : Dependency<SiteDefinitionManifestFileReference>
    {
        /// <summary>
        /// <para>Called from framework | Starting to collect the references.</para>
        /// <para>SiteDefinition references WebTempFile</para>
        /// </summary>
        /// <param name="target">SiteDefinition manifest to be collected.</param>
        /// <param name="notifications">Notifications which are collected until now.</param>
        public override void Visit(SiteDefinitionManifestFileReference target, NotificationCollection notifications)
        {
            // Both guards come before any enumeration. A manifest without a site definition, or a
            // site definition whose Configurations is null, ends the visit immediately.
            if (target.SiteDefinition == null) return;
            if ((target.SiteDefinition.Configurations == null)) return;

            foreach (var f in target.SiteDefinition.Configurations)
            {
                foreach (var siteFeature in f.SiteFeatures.Enum())
                {
                }

                foreach (var webFeature in f.WebFeatures.Enum())
                {
                }
            }

            // The WebTemp files are read from the manifest reference itself, not from the site
            // definition. This loop therefore runs for every manifest that passed the guards
            // above.
            foreach (var file in target.WebTempFile.Enum())
            {
                foreach (var template in file.Templates.Enum())
                {
                }
            }
        }
    }
}
