/*
 * Reports a FeatureSiteTemplateAssociation deployed by a Feature whose scope is not Site,
 * WebApplication or Farm. The three allowed scopes return early. Any scope left over, Web or any
 * other value, falls through to the notification.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.Rules;

namespace OBNOZO.Rules.Correctness
{
    [RuleMetadata(typeof (CorrectnessGroup), CheckId = "SPC017001",
        DisplayName = "Do not define TemplateAssociation in Feature with scope 'Web'",
        Description =
            "TemplateAssociation (FeatureSiteTemplateAssociationDefinition) can only be deployed with Features of scope 'Site', 'WebApplication' or 'Farm'. ",
        DefaultSeverity = Severity.Error, SharePointVersion = new[] {"12", "14", "15", "16"},
        Message = "Feature '{0}' cannot deploy TemplateAssociation '{1}'.",
        Resolution =
            "The Feature cannot deploy TemplateAssociation. Change the scope of the Feature to 'Site', 'WebApplication' or 'Farm' or move the TemplateAssociation to a different Feature.",
        Links = new [] { "Elements by Scope", "http://msdn.microsoft.com/en-us/library/ms454835.aspx"})]
    public class DoNotDefineTemplateAssocationInFeatureWithWrongScope : Rule<FeatureSiteTemplateAssociationDefinition>
    {
        public override void Visit(FeatureSiteTemplateAssociationDefinition target, NotificationCollection notifications)
        {
            var feature = target.ParentFeature;
            if (feature.Scope.Equals(FeatureScope.Site)) return;
            if (feature.Scope.Equals(FeatureScope.WebApplication)) return;
            if (feature.Scope.Equals(FeatureScope.Farm)) return;

            // Slot {0} is the feature and {1} the association. The scope passed third has no slot
            // in the template. The selector hands Notify the association's Id.
            var message = string.Format(this.MessageTemplate(), feature.ReadableElementName,
                target.ReadableElementName,
                feature.Scope);
            Notify(target, message, notifications, t => target.Id, target.GetSuppressMessageInfo());
        }
    }
}
