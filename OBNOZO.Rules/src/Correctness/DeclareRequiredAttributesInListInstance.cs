/*
 * Checks a ListInstance for the three attributes this rule treats as required: TemplateType, Title
 * and Url. Each missing attribute produces its own notification, so an instance lacking all three
 * receives three messages. Each message names both the attribute and the instance.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Rules;

namespace OBNOZO.Rules.Correctness
{
    [RuleMetadata(typeof(CorrectnessGroup),
       CheckId = "SPC015402",
       DisplayName = "Declare required attributes in ListInstance",
       Description = "Required attributes TemplateType, Title and Url be declared in ListInstance.",
       DefaultSeverity = Severity.Error,
       SharePointVersion = new[] { "12", "14", "15", "16" },
       Message = "Add missing attribute '{0}' to ListInstance '{1}'.",
       Resolution = "Add required attributes TemplateType, Title and Url to ListInstance.",
       Remarks = "The attribute 'FeatureId' is also defined as Required in the documentation but it can be left empty and will not be checked by this rule." +
                 "<code><Elements xmlns=\"http://schemas.microsoft.com/sharepoint/\"> \r\n" +
                 "   <ListInstance  \r\n" +
                 "      Id=\"WssAdminTasks\"  \r\n" +
                 "      Title=\"Administrator Tasks\"  \r\n" +
                 "      Description=\"Create an Administrator Tasks list to track a group of admin work items.\" \r\n" +
                 "      TemplateType=\"1200\"  \r\n" +
                 "      Url=\"Lists/AdminTasks\"> \r\n" +
                 "      ... \r\n" +
                 "   </ListInstance> \r\n" +
                 "</Elements></code> \r\n")]
    public class DeclareRequiredAttributesInListInstance : Rule<ListInstanceDefinition>
    {
        public override void Visit(ListInstanceDefinition target, NotificationCollection notifications)
        {
            // TemplateType is tested through its Specified flag rather than its value, because a
            // number has no empty state to test.
            if (!target.TemplateTypeSpecified)
            {
                // The first placeholder takes the attribute name and the second takes the instance
                // name, following the Message template.
                var message = string.Format(this.MessageTemplate(), "TemplateType", target.ReadableElementName);
                Notify(target, message, notifications, f => f.Title, target.GetSuppressMessageInfo());
            }

            // Title counts as missing only when it is null or empty, so a whitespace-only value
            // passes.
            if (string.IsNullOrEmpty(target.Title))
            {
                var message = string.Format(this.MessageTemplate(), "Title", target.ReadableElementName);
                Notify(target, message, notifications, f => f.TemplateType, target.GetSuppressMessageInfo());
            }

            // Url follows the same null-or-empty test as Title.
            if (string.IsNullOrEmpty(target.Url))
            {
                var message = string.Format(this.MessageTemplate(), "Url", target.ReadableElementName);
                Notify(target, message, notifications, f => f.TemplateType, target.GetSuppressMessageInfo());
            }
        }
    }
}
