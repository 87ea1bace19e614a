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
        CheckId = "SPC058989",
        DefaultSeverity = Severity.Medium,
        DisplayName = "A variable was defined but not set or referenced",
        Description = "A variable was defined but not set or referenced",
        Message = "A variable was defined but not set or referenced: {0}",
        SharePointVersion = new[] { "12", "14", "15" })]
    public class Variabledefinednotreferenced : AjaxMinJSRule
    {
        public override void Visit(JavaScriptFile target, NotificationCollection notifications)
        {
            // The code string and the metadata are all that set this rule apart from its sibling
            // rules.
            NotifyErrors(target, notifications, "1268");
        }
    }
}
