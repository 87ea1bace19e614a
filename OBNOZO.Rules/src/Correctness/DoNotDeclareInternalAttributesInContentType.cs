/*
 * Reports a content type that sets the BaseType attribute, which the rule treats as reserved for
 * internal use.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Rules;
using System.Linq;

namespace OBNOZO.Rules.Correctness
{
    /// <summary>
    /// Verify that attributes that are reserved for internal use are not used in ContentType.
    /// </summary>
    [RuleMetadata(typeof(CorrectnessGroup),
        CheckId = "SPC015207",
        DisplayName = "Do not declare attributes in ContentType which are reserved for internal use",
        Description = "The attribute 'BaseType' is reserved for internal use and should not be declared in ContentType.",
        DefaultSeverity = Severity.Error,
        SharePointVersion = new string[] { "12", "14", "15", "16" }, Message = "Remove attribute 'BaseType' from ContentType '{0}'.",
        Resolution = "Remove attribute 'BaseType' from the ContentType."
        )]
    public class DoNotDeclareInternalAttributesInContentType : Rule<ContentTypeDefinition>
    {
        public override void Visit(ContentTypeDefinition target, NotificationCollection notifications)
        {
            // Any non-empty value triggers the rule, whatever it contains; a null or empty
            // BaseType counts as not declared.
            if (!string.IsNullOrEmpty(target.BaseType))
            {
                var message = string.Format(this.MessageTemplate(), target.ReadableElementName);
                // The notification is placed on the BaseType attribute so the offending attribute
                // can be located in the element.
                Notify(target, message, notifications, f => f.BaseType, target.GetSuppressMessageInfo());
            }
        }
    }
}
