/*
 * Reports a FeatureSiteTemplateAssociation missing Id or TemplateName, with one notification per
 * missing attribute. An association missing both gets two.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.Rules;

namespace OBNOZO.Rules.Correctness
{
    [RuleMetadata(typeof (CorrectnessGroup), CheckId = "SPC017002",
        DisplayName = "Declare required attributes in TemplateAssocation",
        Description = "Required attributes Id and TemplateName must be declared in TemplateAssocation.",
        DefaultSeverity = Severity.Warning, SharePointVersion = new[] {"12", "14", "15", "16"},
        Message = "Add missing attribute '{0}' to TemplateAssocation '{1}'.",
        Resolution =
            @"Add missing attributes Id or TemplateName to TemplateAssocation. See sample below: 
<code><Elements xmlns=""http://schemas.microsoft.com/sharepoint/""> 
   <FeatureSiteTemplateAssociation Id=""99FE402E-89A0-45aa-9163-85342E865DC8"" TemplateName=""PROFILES#0"" />  
   <FeatureSiteTemplateAssociation Id=""99FE402E-89A0-45aa-9163-85342E865DC8"" TemplateName=""CMSPUBLISHING#0"" />  
   ... 
</Elements></code> 
"
        )]
    public class DeclareRequiredAttributesInTemplateAssociation : Rule<FeatureSiteTemplateAssociationDefinition>
    {
        public override void Visit(FeatureSiteTemplateAssociationDefinition target, NotificationCollection notifications)
        {
            // Each check gives Notify a selector for the other attribute: the Id check selects
            // TemplateName and the TemplateName check selects Id. When both are absent, each
            // notification points at the other empty attribute.
            if (string.IsNullOrEmpty(target.Id))
            {
                var message = string.Format(this.MessageTemplate(), "Id", target.ReadableElementName);
                Notify(target, message, notifications, f => f.TemplateName, target.GetSuppressMessageInfo());
            }
            // Only presence is tested. An Id that is not a GUID, or a TemplateName that matches no
            // site template, passes this rule.
            if (string.IsNullOrEmpty(target.TemplateName))
            {
                var message = string.Format(this.MessageTemplate(), "TemplateName", target.ReadableElementName);
                Notify(target, message, notifications, f => f.Id, target.GetSuppressMessageInfo());
            }
        }
    }
}
