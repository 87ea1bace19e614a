/*
 * Reports that a feature Requires the assembly named in its UpgradeActions receiver settings.
 * Visit only fetches the parent application and hands off to NotifyReceiverAssembly. That method
 * checks that UpgradeActions exists and that ReceiverAssembly and ReceiverClass are both
 * non-empty, then resolves the assembly as an AssemblyFile.
 */
namespace OBNOZO.Dependencies
{
    using OBNOZO.Sdk;
    using OBNOZO.Sdk.Config;
    using OBNOZO.Sdk.Dependencies;
    using OBNOZO.Sdk.Assembly;
    using OBNOZO.Sdk.Model;
    using OBNOZO.Sdk.Model.Extensions;

    /// <summary>
    /// Features can reference Assemblies in child 'UpgradeActions.ReceiverAssembly'
    /// </summary>
    [DependencyMetadata(typeof(FeatureLevelDependencies), CheckId = "SPD012114", SharePointVersion = new string[] { "12", "14", "15", "16" }, DisplayName = "Feature references UpgradeReceiver in Assembly", Description = "Feature can reference Assembly in 'UpgradeActions.ReceiverAssembly'", Message = "Feature '{0}' references UpgradeReceiver in Assembly '{1}'")]
    public class FeatureReferencesUpgradeReceiverInAssembly : OBNOZO.Sdk.Dependencies.Dependency<OBNOZO.Sdk.Model.FeatureDefinition>
    {
        /// <summary>
        /// <para>Start to collect the references from <see cref="FeatureDefinition"/>.</para>
        /// <para>Feature can reference Assemblies in child 'UpgradeActions.ReceiverAssembly'</para>
        /// </summary>
        /// <param name="feature">The feature to be analyzed.</param>
        /// <param name="notifications">Notifications which are collected until now.</param>
        public override void Visit(FeatureDefinition feature, NotificationCollection notifications)
        {
            var parentApplication = feature.ParentApplication;
            this.NotifyReceiverAssembly(parentApplication, feature, notifications);
        }

        private void NotifyReceiverAssembly(ISharePointApplication parentApplication,
            FeatureDefinition feature, NotificationCollection notifications)
        {
            // This null check must come before the two string checks, because they dereference
            // UpgradeActions.
            if (feature.UpgradeActions == null) return;

            if (string.IsNullOrEmpty(feature.UpgradeActions.ReceiverAssembly)) return;
            // A receiver assembly without a receiver class is ignored, even though the class name
            // plays no further part in the lookup.
            if (string.IsNullOrEmpty(feature.UpgradeActions.ReceiverClass)) return;

            // The assembly string is passed as written, without the Cecil normalization used for
            // web parts. It serves as both the lookup key and the display name.
            var target =
                parentApplication.FindTargetDependency(
                    typeof(AssemblyFile), feature.UpgradeActions.ReceiverAssembly, feature.UpgradeActions.ReceiverAssembly,
                    new KnownAssembliesDependenciesProvider());
            // Only a resolved assembly produces a notification, so each feature yields at most one
            // from this rule.
            if (target != null)
            {
                this.Notify(feature, DependencyRelationship.Requires, target, notifications);
            }
        }
    }
}
