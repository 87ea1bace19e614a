/*
 * Four stateless rules each scan one parsed JavaScript file every time Visit runs, and all follow
 * the same three steps. Files flagged by JavaScriptHelper.IsGloballyIgnoredJavaScriptFile are
 * skipped at once; otherwise a LINQ query over target.AstAsEnumerable keeps the nodes of one type
 * that pass a rule-specific test. For every surviving node the rule builds a line-numbered summary
 * and fills the Message template with the node's notification context as {0} and the file's
 * ReadableElementName as {1}. It then passes both, with the node's suppression info, to Notify.
 * The queries are lazy and run only when the foreach enumerates them.
 */
namespace OBNOZO.Rules.JavaScript.Correctness
{
    using OBNOZO.Rules.JavaScript;
    using OBNOZO.Sdk;
    using OBNOZO.Sdk.Helpers;
    using OBNOZO.Sdk.JavaScript;
    using OBNOZO.Sdk.JavaScript.AjaxMin;
    using OBNOZO.Sdk.Rules;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    
    /// <summary>
    /// Severity.Error makes this the strictest rule in the file, since the others default to Info.
    /// The Message placeholders are filled in the order used by the string.Format call in Visit.
    /// </summary>
    [RuleMetadata(
        typeof(CorrectnessGroup),
        CheckId = "SPC018902",
        DisplayName = "Consider to not use, or shim the console object",
        Description = "The console object is only available in IE, after the developer console has been opened once, therefore throwing an error",
        DefaultSeverity = Severity.Error,
        SharePointVersion = new string[] { "12", "14", "15", "16" },
        Message = "Remove or shim the usage of '{0}' in file '{1}'",
        Resolution = "A shim is code that intercepts existing API calls and implements different behavior. The idea here is to normalize certain APIs across different environments. So, if two browsers implement the same API differently, you could intercept the API calls in one of those browsers and make its behavior align with the other browser. Or, if a browser has a bug in one of its APIs, you could again intercept calls to that API, and then circumvent the bug.\r\n<strong>Bad Practice</strong>\r\n<code>// Browser console\r\nconsole.log('Hello world!');console.error('Something bad happened.');</code>\r\n<strong>Good Practice</strong>\r\n<code>// custom shimed console\r\nConsole.log('Hello world!');</code>",
        Links = new string[] { "Disallow Use of console (no-console)", "http://eslint.org/docs/rules/no-console.html", "GitHub: console-shim example", "https://code.example/console-shim/console-shim" }
    )]
    public class NoDeveloperConsoleUsage: Rule<JavaScriptFile> {
    public override void Visit(JavaScriptFile target, NotificationCollection notifications) {
        // Returning here leaves notifications untouched, so an ignored file produces no findings
        // from this rule.
        if (JavaScriptHelper.IsGloballyIgnoredJavaScriptFile(target.FileName)) {
            return;
        }		

        // The is test before the as cast means every selected element is a non-null CallNode.
        var matchingNodes = from node in target.AstAsEnumerable where node is CallNode select node as CallNode;
        // The null test must come first, because calling ToString on a null LeftHandSide would
        // throw. The string == comparison is ordinal and case-sensitive, so text differing only in
        // case, such as "Console", is not matched.
        var matchingNodesFiltered = from cn in matchingNodes where cn.LeftHandSide != null && cn.LeftHandSide.ToString() == "console" select cn; 
         
        foreach (var result in matchingNodesFiltered) {
            // Each match yields exactly one Notify call, so a file with three qualifying calls
            // gets three notifications, each with its own line numbers and suppression info.
            var summary = target.GetSummaryWithLineNumbers(result);
            var message = string.Format(this.MessageTemplate(), result.GetNotificationContext(), target.ReadableElementName);									
            Notify(target, message, summary, notifications, result.GetSuppressMessageInfo());
        }
    }
    }
    
    /// <summary>
    /// The seven type names in Description are the same as allowedList in Visit; changing one
    /// without the other makes the text and the check disagree.
    /// </summary>
    [RuleMetadata(
        typeof(CorrectnessGroup),
        CheckId = "SPC018909",
        DisplayName = "Ensure type checks are against valid types",
        Description = "This rule prevents spelling mistakes in 'typeof' unary operator checks. Valid types are symbol, undefined, object, boolean, number, string and function.",
        DefaultSeverity = Severity.Info,
        SharePointVersion = new string[] { "12", "14", "15", "16" },
        Message = "Spelling error in typeof unary operator check for '{0}' in file '{1}'",
        Resolution = "<strong>Bad Practice</strong>\r\n<code>if(typeof foo == 'strgni') {\r\n  return false;\r\n}</code> \r\n<strong>Good Practice</strong> \r\n<code>if(typeof foo == 'string') {\r\n  return false;\r\n}</code>",
        Links = new string[] { "Ensures that the results of typeof are compared against a valid string (valid-typeof)", "http://eslint.org/docs/rules/valid-typeof.html" }
    )]
    public class EnsureTypeofValid: Rule<JavaScriptFile> {
    public override void Visit(JavaScriptFile target, NotificationCollection notifications) {
        if (JavaScriptHelper.IsGloballyIgnoredJavaScriptFile(target.FileName)) {
            return;
        }


        // The list is rebuilt on every call. It is searched through a cast to IEnumerable<object>,
        // so matching uses object Equals: string constants match by exact, case-sensitive value,
        // so 'String' is reported. A non-string constant, such as the number 5, is never in the
        // list and is reported too.
        var allowedList = new List<string> { "symbol", "undefined", "object", "boolean", "number", "string", "function" };

        var matchingNodes = from node in target.AstAsEnumerable where node is BinaryOperator select node as BinaryOperator;
        // A binary operator is kept only when its first child is a typeof unary operator, its
        // precedence is Equality, and its last child is a constant not in allowedList. Only the
        // first child is tested for typeof, so 'strgni' == typeof foo is not reported, and a
        // non-constant right operand such as a variable is skipped. Trace: typeof foo == 'strgni'
        // has typeof foo first and 'strgni' last; 'strgni' is not in the list, so the node is
        // reported.
        var matchingNodesFiltered = from bo in matchingNodes let unaryOperator = bo.Children.First() as UnaryOperator where unaryOperator != null && bo.Precedence == OperatorPrecedence.Equality && bo.Children.First() is UnaryOperator && unaryOperator.OperatorToken == JSToken.TypeOf 
                                    let constantWrapper = bo.Children.Last() as ConstantWrapper where constantWrapper != null && bo.Children.Last() is ConstantWrapper && !((IEnumerable<object>)allowedList).Contains(constantWrapper.Value) select bo; 
         
        foreach (var result in matchingNodesFiltered) {
            var summary = target.GetSummaryWithLineNumbers(result);
            var message = string.Format(this.MessageTemplate(), result.GetNotificationContext(), target.ReadableElementName);									
            Notify(target, message, summary, notifications, result.GetSuppressMessageInfo());
        }
    }
    }
    
    [RuleMetadata(
        typeof(CorrectnessGroup),
        CheckId = "SPC018908",
        DisplayName = "Disallow usage of NaN directly",
        Description = "Quote from ESLint 'In JavaScript, NaN is a special value of the Number type. It's used to represent any of the \"not-a-number\" values represented by the double-precision 64-bit format as specified by the IEEE Standard for Binary Floating-Point Arithmetic. NaN has the unique property of not being equal to anything, including itself. That is to say, that the condition NaN !== NaN evaluates to true.'",
        DefaultSeverity = Severity.Info,
        SharePointVersion = new string[] { "12", "14", "15", "16" },
        Message = "NaN is used here, replace with a call to isNaN for '{0}' in file '{1}'",
        Resolution = "<strong>Bad Practice</strong>\r\n<code>if(foo === NaN) {\r\n  return false;\r\n}</code>\r\n<strong>Good Practice</strong>\r\n<code>if(isNaN(foo)) {\r\n  return false;\r\n}</code>",
        Links = new string[] { "Require isNaN()", "http://eslint.org/docs/rules/use-isnan.html" }
    )]
    public class DisallowUseOfNaN: Rule<JavaScriptFile> {
    public override void Visit(JavaScriptFile target, NotificationCollection notifications) {
        if (JavaScriptHelper.IsGloballyIgnoredJavaScriptFile(target.FileName)) {
            return;
        }

        var matchingNodes = from node in target.AstAsEnumerable where node is Lookup select node as Lookup;
        // Every Lookup named exactly "NaN" is kept, not only those inside comparisons, so var x =
        // NaN; and return NaN; are reported as well as foo === NaN.
        var matchingNodesFiltered = from l in matchingNodes where l.Name == "NaN" select l;
         
        foreach (var result in matchingNodesFiltered) {
            var summary = target.GetSummaryWithLineNumbers(result);
            var message = string.Format(this.MessageTemplate(), result.GetNotificationContext(), target.ReadableElementName);									
            Notify(target, message, summary, notifications, result.GetSuppressMessageInfo());
        }
    }
    }
    
    [RuleMetadata(
        typeof(CorrectnessGroup),
        CheckId = "SPC018907",
        DisplayName = "Disallow Global Object Function Calls ",
        Description = "Quote from ESLint 'ECMAScript provides several global objects that are intended to be used as-is. Some of these objects look as if they could be constructors due their capitalization (such as Math and JSON) but will throw an error if you try to execute them as functions.'",
        DefaultSeverity = Severity.Info,
        SharePointVersion = new string[] { "12", "14", "15", "16" },
        Message = "This object wasn't designed to be called as a function, and will throw errors for '{0}' in file '{1}'",
        Resolution = "<strong>Bad Practice</strong>\r\n<code>var x = Math();\r\nvar y = JSON();\r\n</code>\r\n<strong>Good Practice</strong>\r\n<code>var x = Math.random();\r\ny = JSON.stringify({});</code>",
        Links = new string[] { "Disallow Global Object Function Calls (no-obj-calls)", "http://eslint.org/docs/rules/no-obj-calls.html" }
    )]
    public class DisallowGlobalObjectFunctionCalls: Rule<JavaScriptFile> {
    public override void Visit(JavaScriptFile target, NotificationCollection notifications) {
        if (JavaScriptHelper.IsGloballyIgnoredJavaScriptFile(target.FileName)) {
            return;
        }

        // Only a call whose Function text equals "Math" or "JSON" exactly is reported;
        // List.Contains compares strings ordinally and case-sensitively, so math() is not matched.
        var blackList = new List<string> { "Math", "JSON" };
        
        var matchingNodes = from node in target.AstAsEnumerable where node is CallNode select node as CallNode;
        var matchingNodesFiltered = from cn in matchingNodes where blackList.Contains(cn.Function.ToString()) select cn; 
         
        foreach (var result in matchingNodesFiltered) {
            var summary = target.GetSummaryWithLineNumbers(result);
            var message = string.Format(this.MessageTemplate(), result.GetNotificationContext(), target.ReadableElementName);									
            Notify(target, message, summary, notifications, result.GetSuppressMessageInfo());
        }
    }
    }
    
}
