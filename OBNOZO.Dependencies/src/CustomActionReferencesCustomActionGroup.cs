/*
 * Reports that a custom action Requires the custom action group named by its GroupId. The group is
 * resolved as a CustomActionGroupDefinition within the action's parent application.
 */
namespace OBNOZO.Dependencies
{
    using OBNOZO.Sdk;
    using OBNOZO.Sdk.Config;
    using OBNOZO.Sdk.Dependencies;
    using OBNOZO.Sdk.Dependencies.Categories;
    using OBNOZO.Sdk.Model.Extensions;

    /// <summary>
    /// CustomActions can reference an CustomActionGroup
    /// </summary>
    [DependencyMetadata(typeof(FeatureLevelDependencies), CheckId = "SPD015704", SharePointVersion = new string[] { "12", "14", "15", "16" }, DisplayName = "CustomAction references CustomActionGroup", Description = "CustomAction can reference a CustomActionGroup in attribute 'GroupId'", Message = "CustomAction '{0}' references CustomActionGroup '{1}'")]
    public class CustomActionReferencesCustomActionGroup : Dependency<OBNOZO.Sdk.Model.CustomActionDefinition>
    {
        /// <summary>
        /// <para>Called from framework | Starting to collect the references.</para>
        /// <para>CustomAction can reference an CustomActionGroup in attribute 'GroupId'</para>
        /// </summary>
        /// <param name="customAction">The custom action to be analyzed.</param>
        /// <param name="notifications">Notifications which are collected until now.</param>
        public override void Visit(OBNOZO.Sdk.Model.CustomActionDefinition customAction, NotificationCollection notifications)
        {
            // Custom actions without a GroupId are skipped before any lookup, so only grouped
            // actions reach FindTargetDependency.
            if (string.IsNullOrEmpty(customAction.GroupId)) return;
            // GroupId is both the key and the display name. Null is passed where the other rules
            // supply a known-dependencies provider.
            var retVal =
                customAction.ParentApplication.FindTargetDependency(
                    typeof(OBNOZO.Sdk.Model.CustomActionGroupDefinition),
                    customAction.GroupId, customAction.GroupId, null);
            // A GroupId that matches no group ends the visit without a notification, so each
            // action yields at most one.
            if (retVal == null) return;
            this.Notify(customAction, DependencyRelationship.Requires, retVal, notifications);
        }
    }
}
