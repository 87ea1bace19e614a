/*
 * Warns when a feature declares a template association to any Meeting Workspace template, all of
 * which are gone from SharePoint 2013. Associations are visited one at a time, and those with no
 * template name are ignored. Any name starting with the Meeting Workspace prefix yields one
 * warning that carries the feature name and the template found. Because the rule matches by prefix
 * rather than by a fixed list, it also catches configuration numbers beyond those listed in the
 * resolution text.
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
             CheckId = "SPC157002",
             DisplayName = "Do not define TemplateAssociation to templates for 'Meeting Workspace'",
             Description = "The site templates for 'Meeting Workspace' (MPS#*) is not available in SP 2013. This includes " +
                "the Basic Meeting Workspace, Blank Meeting Workspace, Decision Meeting Workspace, Social Meeting Workspace, " +
                "and Multipage Meeting Workspace.",
             DefaultSeverity = Severity.Warning,
             SharePointVersion = new[] { "12", "14", "15", "16" },
             Message = "Feature '{0}' cannot deploy TemplateAssociation to Meeting Workspace '{1}'. The template is not available in SP 2013.",
             Resolution = "The Feature cannot deploy a TemplateAssociation to site template 'Meeting Workspaces' (MPS#0, MPS#1, MPS#2, MPS#3, MPS#4). " +
                    "SharePoint 2013 and Office 2013 provide other features that support meetings and collaboration.\r\n" +
                    " The Meeting Workspace site templates will be removed completely from the next major release of SharePoint and sites that were created " +
                    "by using the Meeting Workspace site templates will not be supported.",
             Links = new[] { @"Changes from SharePoint 2010 to SharePoint 2013", @"http://technet.microsoft.com/en-us/library/ff607742.aspx" })]
    public class DoNotAssociateFeatureToMeetingWorkspaces : Rule<FeatureSiteTemplateAssociationDefinition>
    {
        public override void Visit(FeatureSiteTemplateAssociationDefinition target, NotificationCollection notifications)
        {
            // Guard for associations that carry no template name; without it, StartsWith would
            // throw on null.
            if (String.IsNullOrEmpty(target.TemplateName))
                return;

            // The prefix match is case-sensitive: 'MPS#0' through 'MPS#4' all match, and so would
            // 'MPS#9', but 'mps#0' or a bare 'MPS' would not.
            if (target.TemplateName.StartsWith("MPS#"))
            {
                // Two placeholders are filled: the parent feature's readable name, and the
                // template name exactly as written in the association.
                string message = string.Format(this.MessageTemplate(), target.ParentFeature.ReadableElementName, target.TemplateName);
                Notify(target, message, notifications, target.GetSuppressMessageInfo());
            }
        }
    }
}
