/*
 * Hands the file, the notification collection and a fixed code string to NotifyErrors from the
 * AjaxMinJSRule base, so all matching and reporting happens there.
 */
using AjaxMin = OBNOZO.Sdk.JavaScript.AjaxMin;

namespace OBNOZO.Rules.JavaScript.BestPractices
{
    using OBNOZO.Sdk;
    using OBNOZO.Sdk.JavaScript;
    using OBNOZO.Sdk.Rules;

    [RuleMetadata(
        typeof(BestPracticesGroup),
        CheckId = "SPC058986",
        DefaultSeverity = Severity.Medium,
        DisplayName = "A function was defined but not referenced",
        Description = "A function was defined but not referenced",
        Message = "A function was defined but not referenced: {0}",
        SharePointVersion = new[] { "12", "14", "15" })]
    public class Functionnotreferenced: AjaxMinJSRule
    {
        public override void Visit(JavaScriptFile target, NotificationCollection notifications)
        {
            // The code string and the metadata are all that set this rule apart from its sibling
            // rules.
            NotifyErrors(target, notifications, "1272");
        }
    }
}
