/*
 * Reports a localized attribute whose value contains a space character. The three guards run in
 * order: the value must be localized, non-empty and contain a space. Only a value that passes all
 * three is formatted into a message and sent to Notify together with the attribute name.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Rules;
using OBNOZO.Sdk.Model.Extensions;
using System;
using System.Linq;
using Mono.Cecil;

namespace OBNOZO.Rules.Localization
{
    [RuleMetadata(typeof(CorrectnessGroup), CheckId = "SPC019903"
        , DisplayName = @"Remove spaces from resource keys"
        , Description =  @"If attributes in SharePoint elements are localized with resources the resource key cannot contains spaces."
        , DefaultSeverity = Severity.Error
        , SharePointVersion = new string[] { "12", "14", "15", "16" }
        , Resolution = @"If attributes in SharePoint elements are localized with resources the resource key must be defined with the following pattern:" + "\r\n" +
						@"$Resources:BaseFileName,ResourceName" + "\r\n" + 
						@"The dollar sign ($) indicates that an expression follows. The prefix 'Resources' indicates the type of expression. The suffix after the colon (:) is the expression value to resolve. The first part of the value is the base file name for a resource file. The part that follows the comma is the name of the localized string to retrieve from the file." + "\r\n" + 
						@"No spaces are allowed anywhere in the expression." + "\r\n" + 
						@"Note: You might see resource expressions that end with a semicolon (;). This delimiter is acceptable but is not required by SharePoint Foundation 2010."
        , Message = @"Remove spaces from localized attribute '{0}' in {1} '{2}' (current value: '{3}').")]
    public class RemoveSpacesFromResourceKey
        : Rule<LocalizableProperty>
    {
        public override void Visit(LocalizableProperty property, NotificationCollection notifications)
        {
            // If property is localized
            if (!property.IsLocalized)
            {
                // Only localized values are checked, so a plain-text value with spaces is never
                // reported by this rule.
                return;
            }
            // If property contains value
            if (String.IsNullOrEmpty(property.PropertyValue))
            {
                // The empty check also keeps the Contains call below from running on a null value.
                return;
            }
            // If property contains spaces
            if (!property.PropertyValue.Contains(" "))
            {
                return;
            }
            // Placeholders map as {0} attribute name, {1} element type name, {2} element display
            // name and {3} the full current value.
            string message = String.Format(this.MessageTemplate(), property.PropertyName, property.SharePointElementTypeName, property.SharePointElementDisplayName, property.PropertyValue);
            Notify(property.SharePointElement, message, notifications, property.PropertyName);
        }
    }
}
