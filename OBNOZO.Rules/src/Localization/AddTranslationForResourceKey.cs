/*
 * Checks that a localized attribute's resource key resolves to a translation. For elements that
 * implement IChildItem, it first looks up the key with the last GetResourceString argument set to
 * false. It skips keys that resolve, and keys whose resource file is a known SharePoint resx file,
 * and reports every other key. A second lookup with that argument set to true decides whether the
 * message gets a note about language-specific resx files. Elements that do not implement
 * IChildItem are never reported.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Rules;
using OBNOZO.Sdk.Model.Extensions;
using System;
using Mono.Cecil;
using System.Resources;
using OBNOZO.Sdk.Dependencies;

namespace OBNOZO.Rules.Localization
{
    [RuleMetadata(typeof(CorrectnessGroup), CheckId = "SPC019904"
        , DisplayName = @"Add translation for a resource key"
        , Description =  @"If attributes in SharePoint elements are localized with resources the resource key must be available in a resx file."
        , DefaultSeverity = Severity.Error
        , SharePointVersion = new string[] { "12", "14", "15", "16" }
        , Resolution = @"There could be several reasons why the translation for the resource key could not be found: " + "\r\n" +
                         @"- The resource file (.resx) is has not been created by the developer " + "\r\n" +
                         @"- The resource file has been created but the WSP with the resource file is not part of the current analysis " + "\r\n" +
                         @"- The resource file is available and part of the analysis, but the resource key is not present in the resource file " + "\r\n" +
                         @" " + "\r\n" +
                         @"Depending on the reason for the error add a file with extension .resx to the solution and ensure that the resource key is present in the resx file. Follow the instructions on MSDN to localize SharePoint solutions (see links below)."
         , Links = new String[] { "Walkthrough: Localizing Columns, Content Types, and Lists", "http://msdn.microsoft.com/en-us/library/ff955226.aspx"
                                  , "Localizing SharePoint Solutions", "http://msdn.microsoft.com/en-us/library/ee696750.aspx" }
        , Message = "The translation for key '{3}' could not be found in the resource (.resx) file. The key is used in attribute '{0}' in {1} '{2}'.")]
    public class AddTranslationForResourceKey
        : Rule<LocalizableProperty>
    {
        // Unlocalized values and empty values are skipped first, so GetResourceString is only ever
        // asked about a non-empty key.
        public override void Visit(LocalizableProperty property, NotificationCollection notifications)
        {
            // If property is localized
            if (!property.IsLocalized)
            {
                return;
            }
            // If property contains value
            if (String.IsNullOrEmpty(property.PropertyValue))
            {
                return;
            }

            if (property.SharePointElement is IChildItem)
            {
                // The sentinel is passed as the default value, so a missed lookup can be told
                // apart from a real translation by comparing against the same string.
                string resourceString = (property.SharePointElement as IChildItem).GetResourceString(property.PropertyValue, "[___notfound___]", false);
                if (resourceString != "[___notfound___]")
                {
                    return;
                }
                else if (KnownDependenciesProvider.IsSharePointResxFile(property.ResourceFileNameWithoutExtension.Trim().ToLower() + ".resx"))
                {
                    return;
                }
                // Placeholders map as {0} attribute name, {1} element type name, {2} element
                // display name and {3} the property value used as the key.
                string message = String.Format(this.MessageTemplate(), property.PropertyName, property.SharePointElementTypeName, property.SharePointElementDisplayName, property.PropertyValue);
                // This second lookup runs only for a key that the first lookup already failed to
                // find. It changes only the message text, never whether a notification is raised.
                if ((property.SharePointElement as IChildItem).GetResourceString(property.PropertyValue, "[___notfound___]", true) != "[___notfound___]")
                {
                    message += " NOTE: The translation has been found but in a language specific resx file (e.g. 'core.en-us.resx'). Always provide the translation in non-language specific resx files too (e.g. 'core.resx').";
                }
                Notify(property.SharePointElement, message, notifications, property.PropertyName);
            }
        }
    }
}
