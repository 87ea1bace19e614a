/*
 * Reports localizable attributes that hold a literal, non-empty value instead of a resource
 * expression. Its guard is the inverse of the localized-only guards in the other localization
 * checks.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Rules;
using OBNOZO.Sdk.Model.Extensions;
using System;
using Mono.Cecil;

namespace OBNOZO.Rules.Localization
{
    [RuleMetadata(typeof(LocalizationGroup), CheckId = "SPC070001"
        , DisplayName = @"Use resources for localizable attributes"
        , Description =  @"All localizable attributes of SharePoint artifacts like ContentType, Feature etc. should use resources."
        , DefaultSeverity = Severity.Warning
        , SharePointVersion = new string[] { "12", "14", "15", "16" }
        , Resolution = @"To localize a attribute of a SharePoint artifact like ContentType, Feature follow the instructions in MSDN."
        , Message = @"Make attribute '{0}' in {1} '{2}' localized (current value: '{3}').")]
    public class UseResourcesForLocalizableAttributes
        : Rule<LocalizableProperty>
    {
        public override void Visit(LocalizableProperty property, NotificationCollection notifications)
        {
            // If property is localized
            if (property.IsLocalized)
            {
                // Localized values are handled by the resource key checks, so only plain values go
                // any further here.
                return;
            }
            // If property contains empty value
            if (String.IsNullOrEmpty(property.PropertyValue))
            {
                // An empty or absent value has nothing to translate and is not reported.
                return;
            }


            // Placeholders map as {0} attribute name, {1} element type name, {2} element display
            // name and {3} the literal value.
            string message = String.Format(this.MessageTemplate(), property.PropertyName, property.SharePointElementTypeName, property.SharePointElementDisplayName, property.PropertyValue);
            Notify(property.SharePointElement, message, notifications, property.PropertyName);
        }
    }
}
