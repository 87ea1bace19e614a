/*
 * For each event receiver definition whose Assembly and Class attributes are both set, this rule
 * resolves the Assembly value to an assembly file in the parent application and reports a
 * feature-level, class-reference dependency from the receiver to it. A receiver that lacks either
 * attribute, or whose assembly cannot be found, produces nothing.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Assembly;
using OBNOZO.Sdk.Dependencies;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.Web.LINQ;
using System.ComponentModel;

namespace OBNOZO.Dependencies
{
    /// <summary>
    /// Receiver has assembly dependency.
    /// </summary>
    [DependencyMetadataAttribute(typeof(FeatureLevelDependencies), CheckId = "SPD016001",
        DisplayName = "Receiver references Assembly",
        Description = "EventReceiver references an assembly in attributes 'Assembly' and 'Class' which contains the code of the receiver.",
        Message = "Receiver '{0}' references Assembly '{1}'",
        SharePointVersion = new[] { "12", "14", "15", "16" })]
    public class ReceiverReferencesAssembly : Dependency<ReceiverDefinition>
    {
        public override void Visit(ReceiverDefinition receiverDefinition, NotificationCollection notifications)
        {
            // Without an assembly name there is nothing to look up, so the receiver is skipped.
            if (string.IsNullOrEmpty(receiverDefinition.Assembly))
            {            
                return;
            }

            // The Class value is required even though the lookup below uses only Assembly, so a
            // receiver that names an assembly but no class is not reported.
            if (string.IsNullOrEmpty(receiverDefinition.Class))
            {                
                return;
            }

            ISharePointApplication application = receiverDefinition.ParentApplication;            
            // The full Assembly string is both the match key and the display name.
            IDependencyInformationProvider targetItem = application.FindTargetDependency(typeof(AssemblyFile), receiverDefinition.Assembly, receiverDefinition.Assembly, new KnownAssembliesDependenciesProvider());
            if (targetItem != null)
            {
                // The receiver definition itself is the notification source.
                Notify(receiverDefinition, DependencyRelationship.ReferenceToClass, targetItem, notifications);
            }
        }
    }
}
