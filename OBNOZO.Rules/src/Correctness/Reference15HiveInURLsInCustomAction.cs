/*
 * Walks every image URL a custom action references, as returned by the GetReferencedImages
 * extension, and checks each one against the key/expected-value map shared with the other 15-hive
 * rules. Unlike those rules, it can report one action several times: each offending image yields
 * its own notification, so an action with two bad icons gets two.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Rules;
using OBNOZO.Sdk.Model.Extensions;

namespace OBNOZO.Rules.Correctness
{
    [RuleMetadata(typeof(SP15CompatibilityGroup),
        CheckId = "SPC155701",
        DisplayName = "Reference 15 hive in all images in CustomAction",
        Description = "A CustomAction can reference several images (like icons). Ensure that the URLs for these images points to the 15 hive.",
        DefaultSeverity = OBNOZO.Sdk.Severity.Informational,
        SharePointVersion = new[] { "12", "14", "15", "16" },
        Message = "The referenced image '{0}' in CustomAction '{1}' does not point to 15 hive. Replace '{2}' with '{3}'.",
        Resolution = "Replace all references to images in CustomAction with an URLs which points to the 15 hive. See sample below: \r\n" +
                     "<code><Elements xmlns=\"http://schemas.microsoft.com/sharepoint/\"> \r\n" +
                     "   <CustomAction Id=\"Ribbon.Library.Actions.ReplacementButton\" \r\n" +
                     "      Location=\"CommandUI.Ribbon\" \r\n" +
                     "      RegistrationId=\"101\" \r\n" +
                     "      RegistrationType=\"List\" \r\n" +
                     "      Title=\"Replace a Ribbon Button\"> \r\n" +
                     "      <CommandUIExtension> \r\n" +
                     "         <CommandUIDefinitions> \r\n" +
                     "            <CommandUIDefinition Location=\"Ribbon.Library.Actions.ConnectToClient\"> \r\n" +
                     "               <Button Id=\"Ribbon.Library.Actions.ConnectToClient.ReplacementButton\" \r\n" +
                     "                  Command=\"ReplacementButtonCommand\" \r\n" +
                     "<b>                  Image16by16=\"~site/_layouts/15/images/icons/Icon16.png\" \r\n" +
                     "                  Image32by32=\"~site/_layouts/15/images/icons/Icon32.png\" \r\n" +
                     "</b>                  LabelText=\"Replaced Button\" \r\n" +
                     "                  TemplateAlias=\"o2\" /> \r\n" +
                     "            </CommandUIDefinition> \r\n" +
                     "         </CommandUIDefinitions> \r\n" +
                     "         ... \r\n" +
                     "      </CommandUIExtension> \r\n" +
                     "   </CustomAction> \r\n" +
                     "</Elements></code>")]
    public class Reference15HiveInURLsInCustomAction : Rule<CustomActionDefinition>
    { 
        public override void Visit(CustomActionDefinition target, NotificationCollection notifications)
        {
            // GetReferencedImages comes from OBNOZO.Sdk.Model.Extensions, hence that using
            // directive; when it yields nothing, the action produces no notification.
            foreach (ReferencedImage referencedImage in target.GetReferencedImages())
            {
                // The original URL is kept for the message, while each comparison below lowercases
                // its own copy.
                string url = referencedImage.ImageUrl;
            

                foreach (string searchString in SP15CompatibilityHelper.searchStringAndExpectedString.Keys)
                {
                    // Example: with a key k mapped to v, an Image16by16 containing k but not v is
                    // reported, while an Image32by32 containing both passes. Only the URL side is
                    // lowercased; keys and values are compared as stored.
                    if (url.ToLower().Contains(searchString)
                     && !url.ToLower().Contains(SP15CompatibilityHelper.searchStringAndExpectedString[searchString]))
                    {
                        // {0} is the offending image URL and {1} the action's readable name, so
                        // two messages for the same action differ only in {0}, {2} and {3}.
                        string message = string.Format(this.MessageTemplate(),
                                                       url,
                                                       target.ReadableElementName,
                                                       searchString,
                                                       SP15CompatibilityHelper.searchStringAndExpectedString[searchString]);
                        // Every notification goes to the same target, the action, whichever of its
                        // images triggered it.
                        Notify(target, message, notifications, target.GetSuppressMessageInfo());
                        // This break leaves only the inner key loop, so checking goes on with the
                        // action's next image: at most one notification per image.
                        break;
                    }
                }
            }

        }
    }
}
