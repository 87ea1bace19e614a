/*
 * Warns when a feature associates itself with the Document Workspace template, which is not
 * available in SharePoint 2013. Each template association is visited and empty names are ignored.
 * Only the exact name 'STS#2' triggers a warning, and that warning names the owning feature.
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
             CheckId = "SPC157001",
             DisplayName = "Do not define TemplateAssociation to template 'Document Workspace'",
             Description = "The site template for 'Document Workspace' (STS#2) is not available in SP 2013.",
             DefaultSeverity = Severity.Warning,
             SharePointVersion = new[] { "12", "14", "15", "16" },
             Message = "Feature '{0}' cannot deploy TemplateAssociation to Document Workspace 'STS#2'. The template is not available in SP 2013.",
             Resolution = "The Feature cannot deploy a TemplateAssociation to site template 'Document Workspace' (STS#2). The scenario of collaborating on a document is now provided by the Team Site site template.",
             Links = new[] { @"Changes from SharePoint 2010 to SharePoint 2013", @"http://technet.microsoft.com/en-us/library/ff607742.aspx" })]
    public class DoNotAssociateFeatureToDocumentWorkspace : Rule<FeatureSiteTemplateAssociationDefinition>
    {
        public override void Visit(FeatureSiteTemplateAssociationDefinition target, NotificationCollection notifications)
        {
            // Associations without a template name are skipped, so Equals is never called on null.
            if (String.IsNullOrEmpty(target.TemplateName))
                return;

            // This is an exact ordinal match: 'STS#2' is flagged, but 'STS#0', 'STS#20' and
            // 'sts#2' are not.
            if (target.TemplateName.Equals("STS#2"))
            {
                // The template is fixed in the message text, so only the feature name is passed.
                string message = string.Format(this.MessageTemplate(), target.ParentFeature.ReadableElementName);
                Notify(target, message, notifications, target.GetSuppressMessageInfo());
            }
        }
    }
}
