/*
 * Reports every content type definition whose XML leaves out the 'Inherits' attribute, producing
 * one notification per offending content type through the rule base class.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;

namespace OBNOZO.Rules.Design
{
    [RuleMetadata(
        typeof(DesignGroup),
        CheckId = "SPC045201",
        DisplayName = "Declare attribute 'Inherits' in ContentTypes",
        Description = "In SharePoint 2010 the new attribute 'Inherits' for ContentTypes defines whether fields of the parent ContentType are inherited to the ContentType. For compatibility reasons to SharePoint 2007 this attribute should be specified.",
        DefaultSeverity = Severity.CriticalWarning,
        SharePointVersion = new[] { "14", "15", "16" },
        Message = "Add attribute 'Inherits' to ContentType '{0}'.",
        Resolution = "A ContentType should specify attribute 'Inherits' for compatibility reasons."
         )]
    public class DeclareAttributeInheritsInContentType : Sdk.Rules.Rule<ContentTypeDefinition>
    {
        public override void Visit(ContentTypeDefinition contentType, NotificationCollection notifications)
        {
            // Only the presence of the attribute is tested: a content type with Inherits set to
            // either TRUE or FALSE passes, and one without it is always reported.
            if (!contentType.InheritsSpecified)
            {
                string message = string.Format(this.MessageTemplate(), contentType.ReadableElementName);
                this.Notify(contentType, message, notifications, contentType.GetSuppressMessageInfo());
            }
        }
    }
}
