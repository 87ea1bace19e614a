/*
 * Flags each template file that lies under CONTROLTEMPLATES and ends in .ascx, with one error per
 * file. All other template files return without a notification. Both tests ignore case, so
 * "ControlTemplates\My\Item.ascx" and "CONTROLTEMPLATES\MY\ITEM.ASCX" are treated alike.
 */
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Rules;
using System;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.Utilities;

namespace OBNOZO.Rules.Customization
{
    using OBNOZO.Sdk;

    /// <summary>
    /// Rule implementation.
    /// </summary>
    [RuleMetadata(
        typeof(CustomizationPolicyGroup),
        CheckId = "SPC090101",
        DisplayName = "Do not deploy ControlTemplates",
        Description = "Depending on the customization policy Solutions should not deploy controltemplates.",
        DefaultSeverity = Severity.Error,
        SharePointVersion = new[] { "12", "14", "15", "16" },
        Remarks = "For customization rules it depends on the specific practices and guidelines of the target farm if the rules are valid or not. Disable the rule if it does not apply in your case.",
        Message = "Do not deploy control template '{1}'.",
        Resolution ="Remove control template."
        )]
    public class DoNotDeployControlTemplates : Rule<TemplateFileReference>
    {
        public override void Visit(TemplateFileReference templateFile, NotificationCollection notifications)
        {
            // The folder must come first and be followed by a backslash. For example,
            // "CONTROLTEMPLATES\My\Item.ascx" continues, while "LAYOUTS\My\Item.ascx" returns here
            // unreported.
            if (!templateFile.Location.StartsWith("CONTROLTEMPLATES\\", StringComparison.InvariantCultureIgnoreCase))
            {
                return;
            }

            // Other files in the folder, such as "CONTROLTEMPLATES\My\style.css", are not
            // reported.
            if (templateFile.Location.EndsWith(".ASCX", StringComparison.InvariantCultureIgnoreCase))
            {
                // {0} gets the parent element's name and {1} the location. The selector t =>
                // t.Location ties the finding to the file's Location value.
                var msg = string.Format(this.MessageTemplate(), templateFile.Parent.ReadableElementName, templateFile.Location);
                this.Notify<TemplateFileReference, string>(templateFile, msg, notifications, t => t.Location, templateFile.GetSuppressMessageInfo());
            }
        }
    }
}
