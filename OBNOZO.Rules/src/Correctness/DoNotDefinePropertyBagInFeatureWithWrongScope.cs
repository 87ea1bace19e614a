/*
 * Reports a PropertyBag element deployed by a Feature scoped to WebApplication or Farm; Web, Site
 * and any other scope pass. The logic matches the Receiver scope rule and differs only in the
 * element type and in the selector handed to Notify, which here is the property bag's Url.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.Rules;

// ReSharper disable CheckNamespace
namespace OBNOZO.Rules.Correctness
// ReSharper restore CheckNamespace
{
    [RuleMetadata(typeof (CorrectnessGroup), CheckId = "SPC017101",
        DisplayName = "Do not define PropertyBag in Feature with scope 'WebApplication' or 'Farm'",
        Description =
            "PropertyBag can only be deployed with Features of scope 'Web' or 'Site'. ",
        DefaultSeverity = Severity.Error, SharePointVersion = new[] {"12", "14", "15", "16"},
        Message = "Feature '{0}' cannot deploy PropertyBag '{1}'.",
        Resolution =
            "The Feature cannot deploy PropertyBag. Change the scope of the Feature to 'Site' or 'Web' or move the PropertyBag to a different Feature.",
        Links = new[] { "Elements by Scope", "http://msdn.microsoft.com/en-us/library/ms454835.aspx"})]
    public class DoNotDefinePropertyBagInFeatureWithWrongScope : Rule<PropertyBagDefinition>
    {
        public override void Visit(PropertyBagDefinition target, NotificationCollection notifications)
        {
            var feature = target.ParentFeature;

            if ((feature.Scope.Equals(FeatureScope.WebApplication)) ||
                (feature.Scope.Equals(FeatureScope.Farm)))
            {
                // Template slots are {0} for the feature and {1} for the property bag. The
                // trailing scope argument has no slot and string.Format ignores it.
                var message = string.Format(this.MessageTemplate(), feature.ReadableElementName, target.ReadableElementName,
                    feature.Scope);
                Notify(target, message, notifications, t => t.Url, target.GetSuppressMessageInfo());
            }
        }
    }
}
