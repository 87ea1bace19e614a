/*
 * Warns about delete applied directly to a plain identifier, such as delete x, while delete x.y
 * passes. For each non-ignored file, the syntax nodes are filtered to unary delete operators whose
 * operand is a Lookup node. Each one is reported with its line summary, context and suppression
 * info.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Helpers;
using OBNOZO.Sdk.JavaScript;
using OBNOZO.Sdk.JavaScript.AjaxMin;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Rules;
using System.Linq;

namespace OBNOZO.Rules.JavaScript.Correctness
{
    /// <summary>
    /// Disallow use of delete on variables.
    /// </summary>
    [RuleMetadata(typeof(CorrectnessGroup),
       CheckId = "SPC018912",
       DisplayName = "Disallow use of delete on variables",
       Description = @"'delete' is exclusively for use with object properties",
       DefaultSeverity = Severity.Warning,
       SharePointVersion = new[] { "12", "14", "15", "16" },
       Message = "Set variable '{0}' to null in file '{1}' instead of calling delete",
       Resolution = @"<strong>Bad Practice</strong>
<code>delete x; // Unknown result of behaviour</code>
<strong>Good Practice</strong>
<code>delete x.y; // Deletes the property y</code>",
Links = new[] { "Disallow Variables Deletion (no-delete-var)", "http://eslint.org/docs/rules/no-delete-var.html" }
)]
    public class DisallowVariableDeletion : Rule<JavaScriptFile>
    {
        public override void Visit(JavaScriptFile target, NotificationCollection notifications)
        {
            if (JavaScriptHelper.IsGloballyIgnoredJavaScriptFile(target.FileName)) return;

            var unaryOperators = target.AstAsEnumerable
                .Where(node => node is UnaryOperator)
                .Cast<UnaryOperator>()
                .Where(uo => uo.OperatorToken == JSToken.Delete && uo.Children.First() is Lookup);

            foreach (var unaryOperator in unaryOperators)
            {
                var ls = target.GetSummaryWithLineNumbers(unaryOperator);
                // The message asks to set {0} to null, with {0} filled from the operator node's
                // context.
                var msg = string.Format(this.MessageTemplate(), RuleResourceHelper.GetNotificationContext(unaryOperator), target.ReadableElementName);
                Notify(target, msg, ls, notifications, RuleResourceHelper.GetSuppressMessageInfo(unaryOperator));
            }
        }
    }
}
