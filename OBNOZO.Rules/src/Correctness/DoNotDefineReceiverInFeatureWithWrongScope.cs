/*
 * Reports a Receiver element deployed by a Feature scoped to WebApplication or Farm. Web, Site and
 * any other scope value pass without a notification.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.Rules;

namespace OBNOZO.Rules.Correctness
{
    [RuleMetadata(typeof (CorrectnessGroup), CheckId = "SPC016001",
        DisplayName = "Do not define Receiver in Feature with scope 'WebApplication' or 'Farm'",
        Description =
            "Receiver can only be deployed with Features of scope 'Web' or 'Site'. ",
        DefaultSeverity = Severity.Error, SharePointVersion = new[] {"12", "14", "15", "16"},
        Message = "Feature '{0}' cannot deploy Receiver '{1}'.",
        Resolution =
            "The Feature cannot deploy Receiver. Change the scope of the Feature to 'Web' or 'Site' or move the Receiver to a different Feature.",
        Links = new [] { "Elements by Scope", "http://msdn.microsoft.com/en-us/library/ms454835.aspx"})]
    public class DoNotDefineReceiverInFeatureWithWrongScope : Rule<ReceiverDefinition>
    {
        public override void Visit(ReceiverDefinition target, NotificationCollection notifications)
        {
            var feature = target.ParentFeature;

            if ((feature.Scope.Equals(FeatureScope.WebApplication)) ||
                (feature.Scope.Equals(FeatureScope.Farm)))
            {
                // The template uses only {0} and {1}, the feature and the receiver's Type. The
                // scope is an extra argument that string.Format ignores. The selector r => r.Type
                // is handed to Notify together with the message.
                var message = string.Format(this.MessageTemplate(), feature.ReadableElementName, target.Type, feature.Scope);
                Notify(target, message, notifications, r => r.Type, target.GetSuppressMessageInfo());
            }
        }
    }
}
