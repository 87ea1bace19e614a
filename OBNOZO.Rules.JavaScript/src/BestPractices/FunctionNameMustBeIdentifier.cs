/*
 * Hands the file, the notification collection and a fixed code string to NotifyErrors from the
 * AjaxMinJSRule base, so all matching and reporting happens there. The class adds nothing but its
 * metadata.
 */
using AjaxMin = OBNOZO.Sdk.JavaScript.AjaxMin;

namespace OBNOZO.Rules.JavaScript.BestPractices
{
    using OBNOZO.Sdk;
    using OBNOZO.Sdk.JavaScript;
    using OBNOZO.Sdk.Rules;

    [RuleMetadata(
        typeof(BestPracticesGroup),
        CheckId = "SPC058990",
        DefaultSeverity = Severity.Medium,
        DisplayName = "Function name should be a simple identifier; possible browser-specific implementation",
        Description = "Function name should be a simple identifier; possible browser-specific implementation",
        Message = "Function name should be a simple identifier; possible browser-specific implementation: {0}",
        SharePointVersion = new[] { "12", "14", "15" })]
    public class Functionnamemustbeidentifier : AjaxMinJSRule
    {
        public override void Visit(JavaScriptFile target, NotificationCollection notifications)
        {
            // Changing this code string changes what the rule reports, because it is all that sets
            // the rule apart from its siblings.
            NotifyErrors(target, notifications, "1286");
        }
    }
}
