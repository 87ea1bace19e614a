/*
 * Warns when a feature associates itself with the Personalization Site template, which SharePoint
 * 2013 removed. Each template association is visited and empty names are skipped. Only an exact
 * match on 'SPSMSITE#0' produces a warning, and that warning names the owning feature.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Rules;
using OBNOZO.Sdk.Web;
using System;
using System.Linq;
using System.Linq.Expressions;

namespace OBNOZO.Rules.SP15Compatibility
{
    [RuleMetadata(typeof(SP15CompatibilityGroup),
             CheckId = "SPC157003",
             DisplayName = "Do not define TemplateAssociation to template 'Personalization Site'",
             Description = "The site template for 'Personalization Site' (SPSMSITE#0) is not available in SP 2013.",
             DefaultSeverity = Severity.Warning,
             SharePointVersion = new[] { "12", "14", "15", "16" },
             Message = "Feature '{0}' cannot deploy TemplateAssociation to Personalization Site 'SPSMSITE#0'. The template is not available in SP 2013.",
             Resolution = "The Feature cannot deploy a TemplateAssociation to site template 'Personalization Site' (SPSMSITE#0). " +
                "The Personalization Site site template was not a widely used site template. The Personalization Site site template was removed from SharePoint 2013 " +
                "to simplify the list of templates that are available when a user creates a new site collection.",
             Links = new[] { @"Changes from SharePoint 2010 to SharePoint 2013", @"http://technet.microsoft.com/en-us/library/ff607742.aspx" })]
    public class DoNotAssociateFeatureToPersonalizationSite : Rule<FeatureSiteTemplateAssociationDefinition>
    {
        public override void Visit(FeatureSiteTemplateAssociationDefinition target, NotificationCollection notifications)
        {
            // Skipping null or empty names means Equals is never called on a null reference.
            if (String.IsNullOrEmpty(target.TemplateName))
                return;

            // Equals is an exact, case-sensitive ordinal comparison, so only 'SPSMSITE#0' is
            // flagged. Names such as 'SPSMSITE#1' or 'spsmsite#0' pass without a warning.
            if (target.TemplateName.Equals("SPSMSITE#0"))
            {
                // Only the feature name is formatted in, because the message text already spells
                // out the single template this rule checks.
                string message = string.Format(this.MessageTemplate(), target.ParentFeature.ReadableElementName);
                Notify(target, message, notifications, target.GetSuppressMessageInfo());
            }
        }
    }
}
