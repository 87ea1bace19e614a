/*
 * Reports each EmailReceived receiver that a site-collection-scoped feature binds at site level,
 * either because its Receivers collection has no Scope or because Scope is Site. Visit walks the
 * collection's Receiver children and raises one notification for each matching receiver, anchored
 * on that receiver's Type property.
 */
using System;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Rules;

namespace OBNOZO.Rules.Correctness
{

    [RuleMetadata(typeof(CorrectnessGroup), 
        CheckId="SPC016003",
        DisplayName = "Do not define Receiver 'EmailReceived' on SiteCollection level.",
        Description = "If email event receivers are used within a feature with scope 'Site' the attribute 'Scope' must be set to 'Web' or the event receiver must be deployed via a web scopes feature.",
        DefaultSeverity = Severity.High,
        SharePointVersion = new [] {"12", "14", "15", "16"},
        Message = "Specify attribute 'Scope' in email event receiver in feature '{0}'.",
        Resolution = "Email event receiver in Feature with scope 'Site' should specify attribute 'Scope' with value 'Web' or deploy the receiver via a web scoped feature.",
        Links = new []{"New Event Binding Functionality in SharePoint Foundation 2010", "http://technet.microsoft.com/en-us/subscriptions/ee539983.aspx"})]
    public class DoNotDefineEmailEventReceiverInSiteCollectionLevel : Rule<ReceiverDefinitionCollection>
    {
        public override void Visit(ReceiverDefinitionCollection target, NotificationCollection notifications)
        {
            FeatureDefinition parent = target.ParentFeature;

            if (parent.Scope.Equals(FeatureScope.Site))
            {
                // Example: in a Site feature, a Receivers element without Scope or with
                // Scope="Site" is checked, but Scope="Web" skips the loop. A feature whose scope
                // is not Site is never checked.
                if (!target.ScopeSpecified || target.Scope == EventReceiverScope.Site)
                {
                    foreach (var receiver in target.Receiver)
                    {
                        if (receiver.Type == EventReceiverType.EmailReceived)
                        {
                            string message = String.Format(this.MessageTemplate(), parent.ReadableElementName);

                            // Each matching receiver gets its own notification, so two
                            // EmailReceived entries in one collection yield two. The selector
                            // marks the Type value as the location, while the suppression info
                            // still comes from the parent collection.
                            Notify(receiver, message, notifications, r => r.Type, target.GetSuppressMessageInfo());
                        }
                    }
                }
            }
        }
    }
}
