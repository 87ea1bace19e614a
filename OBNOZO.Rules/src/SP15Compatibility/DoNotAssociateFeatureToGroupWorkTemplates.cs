/*
 * Warns when a feature declares a site template association to any Group Work template, which
 * SharePoint 2013 no longer offers. Each FeatureSiteTemplateAssociationDefinition is visited once,
 * and associations with no template name are skipped. Any name that begins with the Group Work
 * prefix produces one warning, which names the owning feature and the exact template.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Rules;
using OBNOZO.Sdk.Web;
using System;
using System.Linq;

namespace OBNOZO.Rules.SP15Compatibility
{
    [RuleMetadata(typeof(SP15CompatibilityGroup),
             CheckId = "SPC157004",
             DisplayName = "Do not define TemplateAssociation to templates for 'Group Work'",
             Description = "The site templates for 'Group Work' (SGS) is not available in SP 2013. ",
             DefaultSeverity = Severity.Warning,
             SharePointVersion = new[] { "12", "14", "15", "16" },
             Message = "Feature '{0}' cannot deploy TemplateAssociation to Group Work template '{1}'. The template is not available in SP 2013.",
             Resolution = "The Feature cannot deploy a TemplateAssociation to site template 'Group Work' (SGS#0, SGS#1). " +
                "The Group Work site template was not a widely used site template. The Group Work site template was removed from SharePoint 2013 to " +
                "simplify the list of templates that are available when a user creates a new site collection.",
             Links = new[] { @"Changes from SharePoint 2010 to SharePoint 2013", @"http://technet.microsoft.com/en-us/library/ff607742.aspx" })]
    public class DoNotAssociateFeatureToGroupWorkTemplates : Rule<FeatureSiteTemplateAssociationDefinition>
    {
        public override void Visit(FeatureSiteTemplateAssociationDefinition target, NotificationCollection notifications)
        {
            // An association without a template name cannot match any template. Returning here
            // also keeps StartsWith from being called on null.
            if (String.IsNullOrEmpty(target.TemplateName))
                return;

            // The prefix test is case-sensitive and covers every configuration number: 'SGS#0' and
            // 'SGS#1' both match, while 'sgs#0' or 'SGS0' do not.
            if (target.TemplateName.StartsWith("SGS#"))
            {
                // The message names the parent feature rather than the association, and it repeats
                // the full template name so the user sees which configuration was found.
                string message = string.Format(this.MessageTemplate(), target.ParentFeature.ReadableElementName, target.TemplateName);
                Notify(target, message, notifications, target.GetSuppressMessageInfo());
            }
        }
    }
}
