/*
 * Reports each configuration of a site definition that is not hidden and names no feature in
 * 'VisibilityFeatureDependency'. Visit receives one configuration at a time and builds its message
 * from the configuration and from an ancestor three levels up.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;

namespace OBNOZO.Rules.Design
{
    [RuleMetadata(
            typeof(DesignGroup),
            CheckId = "SPC040701",
            DisplayName = "Do not make SiteDefinition visible in the whole farm",
            Description = "Site definitions are visible in the whole farm by default. The attribute 'VisibilityFeatureDependency' provides a way to hide the site definition depending on an activated feature.",
            DefaultSeverity = Severity.Warning,
            SharePointVersion = new[] { "12", "14", "15", "16" },
            Message = "Make Configuration '{0}' in SiteDefinition '{1}' invisible by defining the attribute 'VisibilityFeatureDependency'.",
            Resolution = "Configurations in a SiteDefinition should not be visible in the whole farm. Use attribute 'VisibilityFeatureDependency' to hide the site template depending on activated features.\r\n"
                       + "<code><Templates xmlns:ows=\"Microsoft.SharePoint\"> \r\n"
                       + "  <Template Name=\"RESEARCH\" ID=\"10001\"> \r\n"
                       + "    <Configuration ID=\"0\" Title=\"Research Collaboration site\" \r\n"
                       + "      Hidden=\"FALSE\" ImageUrl=\"_layouts/images/stsprev.jpg\"  \r\n"
                       + "      Description=\"This definition creates a site for the Research  \r\n"
                       + "      team to create, organize, and share general information.\"  \r\n"
                       + "      DisplayCategory=\"Research & Development\"> \r\n"
                       + "      <b>VisibilityFeatureDependency=\"DD903064-C9D8-4718-B4E7-8AB9BD039FFF\"</b> \r\n"
                       + "    </Configuration> \r\n"
                       + "    ... \r\n"
                       + "  </Template> \r\n"
                       + "</Templates></code>")]
    public class TemplateConfigurationShouldNotBeVisibleInWholeFarm : Sdk.Rules.Rule<TemplatesTemplateConfiguration>
    {
        public override void Visit(TemplatesTemplateConfiguration configuration, NotificationCollection notifications)
        {
            // Both conditions must hold. A configuration for which Hidden.IsFalse() does not hold
            // is skipped, and a null or empty dependency value counts as missing, so
            // Hidden="FALSE" with no VisibilityFeatureDependency is reported.
            if (configuration.Hidden.IsFalse() && string.IsNullOrEmpty(configuration.VisibilityFeatureDependency))
            {
                // Parent.Parent.Parent climbs from the configuration to the element whose readable
                // name fills {1}, the SiteDefinition slot of the message, while {0} names the
                // configuration itself.
                string message = string.Format(this.MessageTemplate(), configuration.ReadableElementName, configuration.Parent.Parent.Parent.ReadableElementName);
                this.Notify(configuration, message, notifications, configuration.GetSuppressMessageInfo());
            }
        }
    }
}
