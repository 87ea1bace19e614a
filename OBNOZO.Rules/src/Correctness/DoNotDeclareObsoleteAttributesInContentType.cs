/*
 * Raises an error for each obsolete attribute, ResourceFolder or DocumentTemplate, that a content
 * type declares. The two checks are independent, so a content type declaring both receives two
 * errors. An empty string counts as not declared.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Rules;

namespace OBNOZO.Rules.Correctness
{
    /// <summary>
    /// The <see cref="DoNotDeclareObsoleteAttributesInContentType"/> rule validates 
    /// no obsolete attributes are declared within the elements.xml
    /// </summary>
    [RuleMetadata(
        typeof(CorrectnessGroup), 
        CheckId = "SPC015208", 
        DisplayName = "Do not declare obsolete attributes in ContentType",
        DefaultSeverity = Severity.Error, 
        Description = "The attributes 'ResourceFolder' and 'DocumentTemplate' are obsolete and should not be declared in ContentType.",
        Message = "Remove attribute '{0}' from ContentType '{1}'.",
        SharePointVersion = new string[] { "12", "14", "15", "16" },
        Resolution = "Remove attributes 'ResourceFolder' and 'DocumentTemplate' from the ContentType.")]
    public class DoNotDeclareObsoleteAttributesInContentType : Rule<ContentTypeDefinition>
    {
        public override void Visit(ContentTypeDefinition target, NotificationCollection notifications)
        {
            // check for ResourceFolder
            if (!string.IsNullOrEmpty(target.ResourceFolder))
            {
                // This finding is attached to the ResourceFolder attribute, so it can be
                // suppressed separately from the DocumentTemplate finding.
                string message = string.Format(this.MessageTemplate(), "ResourceFolder", target.ReadableElementName, "Use the DocumentTemplate element instead.");
                Notify<ContentTypeDefinition, string>(target, message, notifications, f => f.ResourceFolder, target.GetSuppressMessageInfo());
            }

            // check for DocumentTemplate
            if (!string.IsNullOrEmpty(target.DocumentTemplate1))
            {
                // The property read here is DocumentTemplate1, but the message names the attribute
                // 'DocumentTemplate'. The finding is attached to that property.
                string message = string.Format(this.MessageTemplate(), "DocumentTemplate", target.ReadableElementName, "Use the Folder element instead.");
                Notify<ContentTypeDefinition, string>(target, message, notifications, f => f.DocumentTemplate1, target.GetSuppressMessageInfo());
            }
        }
    }
}
