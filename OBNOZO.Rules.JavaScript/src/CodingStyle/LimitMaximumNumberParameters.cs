/*
 * Flags every function definition with more than three children in its first node-list child,
 * which the rule counts as parameters. Visit skips globally ignored files and scans all nodes of
 * the parsed tree for function objects. It filters them with an inline count test and builds one
 * notification per hit from the function's line summary and the file's readable name.
 */
using System;
using System.Linq;
using AjaxMin = OBNOZO.Sdk.JavaScript.AjaxMin;

namespace OBNOZO.Rules.JavaScript.CodingStyle
{
    using OBNOZO.Sdk;
    using OBNOZO.Sdk.Helpers;
    using OBNOZO.Sdk.JavaScript;
    using OBNOZO.Sdk.Rules;

    [RuleMetadata(
        typeof(CodingStyleGroup),
        CheckId = "SPC218902",
        DefaultSeverity = Severity.Low,
        DisplayName = "Consider refactoring, too many parameters in function definition, maximum 3",
        Description = "Either use a monadic pattern to only ever use a single object, or refactor the method to reduce parameters, to a maximum of 3 in order to ease readability, and reduce code complexity.",
        Message = "Reduce the number of parameters in the method '{0}' in file '{1}', by either using a monad or by refactoring",
        Resolution =
        @"<strong>Bad Practice</strong>
<code>function fooTotal(a, b, c, d, e, f, g) {
  return a + b + c + d + e + f + g;
}</code>
<strong>Good Practice</strong>
<code>function fooTotal(values) {
  if(Object.prototype.toString.call(values) !== '[object Array]') {
      return false;
  }
  var len = values.length,
      total = 0;
  while(len--) {
      total += values[len];  }
  return total;}</code>",
        SharePointVersion = new[] { "12", "14", "15", "16" },
        Links = new[]
                    {
                        "Limit Maximum Number of Parameters (max-params)",
                        "http://eslint.org/docs/rules/max-params.html",
                        "Monads in JavaScript",
                        "https://curiosity-driven.org/monads-in-javascript"
                    })]
    public class LimitMaximumNumberParameters : Rule<JavaScriptFile>
    {
        public override void Visit(JavaScriptFile target, NotificationCollection notifications)
        {
            if (JavaScriptHelper.IsGloballyIgnoredJavaScriptFile(target.FileName)) return;
            foreach (var functionObject in target.AstAsEnumerable.Where(node => node is AjaxMin.FunctionObject)
                .Cast<AjaxMin.FunctionObject>()
                .Where(fo =>
                {
                    // First needs at least one node-list child to exist. The child it returns has
                    // already passed the is test, so the as cast hands it back unchanged.
                    var aTuple = fo.Children.First(x => x is AjaxMin.AstNodeList) as AjaxMin.AstNodeList;
                    // The limit is strictly more than three. A function(a, b, c) with three
                    // children passes, while function(a, b, c, d) with four is reported.
                    return aTuple != null && aTuple.Children.Count() > 3;
                }))
            {
                var summary = target.GetSummaryWithLineNumbers(functionObject);
                // The function's context fills the {0} placeholder of the message and the file's
                // readable name fills {1}.
                var message = string.Format(this.MessageTemplate(),
                    RuleResourceHelper.GetNotificationContext(functionObject), target.ReadableElementName);
                this.Notify(target, message, summary, notifications, functionObject.GetSuppressMessageInfo());
            }
        }
    }
}
