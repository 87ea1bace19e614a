/*
 * Records that a feature needs the assembly holding its feature receiver. Visit passes the feature
 * and its parent application to NotifyReceiverAssembly. That method requires both ReceiverAssembly
 * and ReceiverClass to be non-empty and looks the assembly name up as an AssemblyFile through the
 * assemblies provider. It notifies a Needs relationship if a dependency comes back.
 */
using System;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Assembly;
using OBNOZO.Sdk.Dependencies;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.WSP;
using OBNOZO.Sdk.Model.Extensions;

namespace OBNOZO.Dependencies
{
    /// <summary>
    /// Feature references Assembly with an EventReceiver
    /// </summary>
    [DependencyMetadata(typeof(FeatureLevelDependencies), CheckId = "SPD012111", DisplayName = "Feature references Receiver in Assembly", Description = "Feature can reference Assembly in attribute 'ReceiverAssembly'", Message = "Feature '{0}' references Receiver in Assembly '{1}'", SharePointVersion = new string[] { "12", "14", "15", "16" })]
    public class FeatureReferencesReceiverInAssembly : Dependency<FeatureDefinition>
    {
        public override void Visit(FeatureDefinition feature, NotificationCollection notifications)
        {
            var rootApplication = feature.ParentApplication;

            NotifyReceiverAssembly(rootApplication, feature, notifications);
        }

        private void NotifyReceiverAssembly(ISharePointApplication parentApplication, FeatureDefinition feature, NotificationCollection notifications)
        {
            if (String.IsNullOrEmpty(feature.ReceiverAssembly))
            {
                return;
            }

            // A receiver assembly with no class named is skipped, so no dependency is recorded for
            // it.
            if (String.IsNullOrEmpty(feature.ReceiverClass))
            {
                return;
            }

            // The assembly name is used as both key and display name; a null result records
            // nothing.
            var dependency =
                parentApplication.FindTargetDependency(typeof (AssemblyFile), feature.ReceiverAssembly, feature.ReceiverAssembly, new KnownAssembliesDependenciesProvider());

            if (dependency != null)
            {
                this.Notify(feature, DependencyRelationship.Needs, dependency, notifications);
            }

        }
    }
}
