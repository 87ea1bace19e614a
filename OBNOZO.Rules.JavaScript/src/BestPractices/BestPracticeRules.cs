/*
 * Defines seven independent rules. Each one walks a parsed JavaScript file's syntax tree and
 * raises a notification for every node that matches a risky pattern. Every Visit follows the same
 * path. It skips files the helper marks as globally ignored, then filters target.AstAsEnumerable
 * with a LINQ query by node type and a pattern test. For each match it builds a line-numbered
 * summary, fills the rule's message template with the node's context and the file's readable name,
 * and hands both plus suppression info to Notify. The rules share no state, and their attributes
 * supply message text, severity and the SharePoint versions they apply to.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Helpers;
using OBNOZO.Sdk.JavaScript;
using OBNOZO.Sdk.JavaScript.AjaxMin;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Rules;

namespace OBNOZO.Rules.JavaScript.BestPractices
{
    /// <summary>
    /// Reports every construction of Function from strings; Visit fills the {0} placeholder in
    /// Message with the offending node's context and {1} with the file name.
    /// </summary>
    [RuleMetadata(typeof(BestPracticesGroup),
        CheckId = "SPC058908",
        DisplayName = "Disallow use of the function constructor",
        Description = "This is implied code evaluation, the function contructor cause cross site scripting attack vulnerabilities in the code",
        DefaultSeverity = Severity.Error,
        SharePointVersion = new[] { "12", "14", "15", "16" },
        Message = "Consider using a functional expressoin to assign the function to a variable instead of '{0}' in file '{1}'",
        Resolution = "<strong>Bad Practice</strong>\r\n<code>var x = new Function(\"a\", \"b\", \"return a + b\");</code> \r\n<strong>Good Practice</strong>\r\n<code>var x = function (a, b) {    return a + b;};</code>",
        Links = new[] { "Disallow Function Constructor (no-new-func)", @"http://eslint.org/docs/rules/no-new-func.html" })]
    public class DisallowFunctionConstructor : Rule<JavaScriptFile>
    {
        public override void Visit(JavaScriptFile target, NotificationCollection notifications)
        {
            // Returning before any query runs means an ignored file produces no notifications from
            // this rule at all.
            if (JavaScriptHelper.IsGloballyIgnoredJavaScriptFile(target.FileName))
            {
                return;
            }

            // Only constructor calls whose callee prints exactly as Function match, so 'new
            // Function("a", "return a")' is reported while 'new window.Function(...)' is not,
            // because its callee text differs.
            var newFuncs = from node in target.AstAsEnumerable
                           where node is CallNode
                           select node as CallNode into cn
                           where cn.IsConstructor && cn.Function.ToString() == "Function"
                           select cn;

            foreach (var node in newFuncs)
            {
                // The summary carries the node's line numbers so the notification can point at its
                // place in the source.
                ElementSummary summary = target.GetSummaryWithLineNumbers(node);
                var message = string.Format(this.MessageTemplate(), RuleResourceHelper.GetNotificationContext(node), target.ReadableElementName);

                // Suppression info is read from this node and passed with each notification, so
                // each match is reported on its own.
                Notify(target, message, summary, notifications, RuleResourceHelper.GetSuppressMessageInfo(node));
            }
        }
    }

    /// <summary>
    /// Covers two shapes: a plain assignment to a native name, and a declaration that binds a
    /// native name.
    /// </summary>
    [RuleMetadata(typeof(BestPracticesGroup),
        CheckId = "SPC058906",
        DisplayName = "Do not reassign native objects",
        Description = "Native objects are protected from ECMA6 due to issues with reassigning",
        DefaultSeverity = Severity.Warning,
        SharePointVersion = new[] { "12", "14", "15", "16" },
        Message = "Consider reworking the code so you are not reassigning the following protect variable for '{0}' in file '{1}'",
        Resolution = "<strong>Bad Practice</strong>\r\n<code>String = new Object();" +
                     "\r\n\r\nString = \"hello world\";\r\nvar String;</code>",
        Links = new[] { "Disallow Reassignment of Native Objects (no-native-reassign)", @"http://eslint.org/docs/rules/no-native-reassign.html" })]
    public class NoNativeReassign : Rule<JavaScriptFile>
    {
        public override void Visit(JavaScriptFile target, NotificationCollection notifications)
        {
            if (JavaScriptHelper.IsGloballyIgnoredJavaScriptFile(target.FileName))
            {
                return;
            }

            // From ECMA6
            List<string> blackList = new List<string> { "Array", "Boolean", "Date", "decodeURI", "decodeURIComponent", "encodeURI", "encodeURIComponent", "Error", "eval", "EvalError", "Function", "isFinite", "isNaN", "JSON", "Math", "Number", "Object", "parseInt", "parseFloat", "RangeError", "ReferenceError", "RegExp", "String", "SyntaxError", "TypeError", "URIError", "Map", "NaN", "Set", "WeakMap", "Infinity", "undefined" };
            
            // Only the plain '=' token matches, so compound forms such as 'String += x' are not
            // reported. The left side is compared by its printed text, case-sensitively, so
            // 'String = 1' matches while 'string = 1' and 'window.String = 1' do not.
            var assignments = from node in target.AstAsEnumerable
                              where node is BinaryOperator
                              select node as BinaryOperator into bo
                              where bo.OperatorToken == JSToken.Assign
                              select bo into x
                              where blackList.Contains(x.LeftHandSide.ToString())
                              select x;

            // Each matching assignment gets its own notification, even when several target the
            // same name.
            foreach (var node in assignments)
            {
                ElementSummary summary = target.GetSummaryWithLineNumbers(node);
                var message = string.Format(this.MessageTemplate(), RuleResourceHelper.GetNotificationContext(node), target.ReadableElementName);

                Notify(target, message, summary, notifications, RuleResourceHelper.GetSuppressMessageInfo(node));
            }

            // A second pass reports declarations: any binding identifier whose Name is in the
            // list, such as the name in 'var String;', is reported independently of the assignment
            // pass above.
            var identifiers = from node in target.AstAsEnumerable
                              where node is BindingIdentifier
                              select node as BindingIdentifier into ci
                              where blackList.Contains(ci.Name)
                              select ci;

            // Messages use the same template as assignments, so both kinds read alike to the user.
            foreach (var node in identifiers)
            {
                ElementSummary summary = target.GetSummaryWithLineNumbers(node);
                var message = string.Format(this.MessageTemplate(), RuleResourceHelper.GetNotificationContext(node), target.ReadableElementName);

                Notify(target, message, summary, notifications, RuleResourceHelper.GetSuppressMessageInfo(node));
            }
        }
    }

    /// <summary>
    /// Reports non-default switch cases, other than the switch's last one, whose statements do not
    /// end with a statement that leaves the case.
    /// </summary>
    [RuleMetadata(typeof(BestPracticesGroup),
        CheckId = "SPC058904",
        DisplayName = "Missing break in switch statement",
        Description = "Missing break in switch statement, In most cases this is an error",
        DefaultSeverity = Severity.Information,
        SharePointVersion = new[] { "12", "14", "15", "16" },
        Message = "If this was not intended add a missing break to '{0}' in file '{1}'",
        Resolution = "<strong>Bad Practice</strong>\r\n<code>switch(foo) {\r\n  case 1:\r\n      doSomething();\r\n  case 2:\r\n      doSomethingElse();\r\n}\r\n" +
                     "</code>\r\n<strong>Good Practice</strong>\r\n<code>" +
                     "switch(foo) {\r\n  case 1:\r\n      doSomething();\r\n      break;" +
            "  case 2:\r\n      doSomethingElse();\r\n}\r\n</code>",
        Links = new[] { "Disallow Case Statement Fallthrough (no-fallthrough)", @"http://eslint.org/docs/rules/no-fallthrough.html" })]
    public class DisallowCaseStatementFallthrough : Rule<JavaScriptFile>
    {
        public override void Visit(JavaScriptFile target, NotificationCollection notifications)
        {
            if (JavaScriptHelper.IsGloballyIgnoredJavaScriptFile(target.FileName))
            {
                return;
            }

            // Only the first space-separated word of a case's last statement is checked against
            // these. A case ending in 'return x;' or 'throw err;' therefore passes, while one
            // ending in 'continue;' is reported.
            var allowList = new List<string> { "throw", "return", "break" };

            // Default clauses are skipped by testing whether the clause's source text starts with
            // 'default', and so is the switch's last clause, which has nothing to fall into. The
            // last child of each SwitchCase is taken as its statement block. A block with no
            // statements is reported; otherwise the block's final statement decides through the
            // allow list.
            var nodes = from node in target.AstAsEnumerable
                              where node is SwitchCase
                              select node as SwitchCase into x
                              where x.Context.ToString().StartsWith("default") == false
                              where x.Parent == null || x.Parent.Children.Last() != x
                              select x into y
                              where y.Children.Last().Children.Any() == false || (y.Children.Last().Children.Any() && allowList.Contains(y.Children.Last().Children.Last().Context.ToString().Split(new[]{' '})[0]) == false)
                              select y;

            // Each reported case points at the whole case node, not at its last statement.
            foreach (var node in nodes)
            {
                ElementSummary summary = target.GetSummaryWithLineNumbers(node);
                var message = string.Format(this.MessageTemplate(), RuleResourceHelper.GetNotificationContext(node), target.ReadableElementName);

                Notify(target, message, summary, notifications, RuleResourceHelper.GetSuppressMessageInfo(node));
            }
        }
    }

    /// <summary>
    /// Reports labels attached to something other than a loop or switch, since only those can be
    /// targets of labeled break or continue.
    /// </summary>
    [RuleMetadata(typeof(BestPracticesGroup),
        CheckId = "SPC058903",
        DisplayName = "Consider to not use empty labels",
        Description = "Consider to not use empty labels, goto is not supported in ECMAScript",
        DefaultSeverity = Severity.Information,
        SharePointVersion = new[] { "12", "14", "15", "16" },
        Message = "Consider to not use empty labels, 'goto' is not supported in ECMAScript in '{0}'",
        Resolution = "<strong>Bad Practice</strong>\r\n<code>labeled:\r\n    var x = 10;\r\n};\r\n" +
                     "</code>\r\n<strong>Good Practice</strong>\r\n<code>" +
                     "labeled:\r\n    for (var i=10; i; i--) {\r\n      var foo = doSomething(i);\r\n      if(foo == i) continue outer;\r\n    }};\r\n</code>",
        Links = new[] { "No empty labels (no-empty-label)", @"http://eslint.org/docs/rules/no-empty-label.html" })]
    public class NoEmptyLabels : Rule<JavaScriptFile>
    {
        public override void Visit(JavaScriptFile target, NotificationCollection notifications)
        {
            if (JavaScriptHelper.IsGloballyIgnoredJavaScriptFile(target.FileName))
            {
                return;
            }

            // A label is reported when its first child is not one of the types IsOfInterest
            // accepts. 'outer: for (...)' passes, while 'labeled: var x = 10;' is reported.
            var nodes = from node in target.AstAsEnumerable
                        where node is LabeledStatement
                select node as LabeledStatement into ls
                        where this.IsOfInterest(ls.Children.First()) == false
                select ls;

            // One notification per offending label, located at the labeled statement.
            foreach (var node in nodes)
            {
                ElementSummary summary = target.GetSummaryWithLineNumbers(node);
                var message = string.Format(this.MessageTemplate(), RuleResourceHelper.GetNotificationContext(node), target.ReadableElementName);

                Notify(target, message, summary, notifications, RuleResourceHelper.GetSuppressMessageInfo(node));
            }
        }

        // Answers whether a labeled statement's body is a switch or one of the four loop node
        // types; the caller negates the result to choose what to report.
        private bool IsOfInterest(AstNode node)
        {
            // A null body returns false, which makes the caller report the label rather than
            // throw.
            if (node == null)
            {
                return false;
            }


            // The list is rebuilt on every call, so it holds no state between labels.
            var interestingBlocks = new List<Type>();
            interestingBlocks.Add(typeof(Switch));
            interestingBlocks.Add(typeof(DoWhile));
            interestingBlocks.Add(typeof(WhileNode));
            interestingBlocks.Add(typeof(ForNode));
            interestingBlocks.Add(typeof(ForIn));

            var nodeType = node.GetType();

            // Contains compares Type objects, so only these exact runtime types match; a subclass
            // of one of them would return false.
            return interestingBlocks.Contains(nodeType);
        }
    }

    /// <summary>
    /// Reports parseInt calls that pass only the string argument and no radix.
    /// </summary>
    [RuleMetadata(typeof(BestPracticesGroup),
        CheckId = "SPC058912",
        DisplayName = "Always supply a radix with parseInt",
        Description = "You must always supply a radix with parseInt, as some valid values will be shown as NaN (Not a Number)",
        DefaultSeverity = Severity.Information,
        SharePointVersion = new[] { "12", "14", "15", "16" },
        Message = "Add radix too '{0}' in file '{1}'",
        Resolution = "<strong>Bad Practice</strong>\r\n<code>var f = parseInt('10')</code>\r\n<strong>Good Practice</strong>\r\n<code>// Base 10 example if radix with parseInt\r\nvar f = parseInt('10', 10)</code>",
        Links = new[] { "Always supply a radix to parseInt", @"http://wtfjs.com/2013/02/22/parseint-radix" })]
    public class AlwaysSupplyRadixWithParseInt : Rule<JavaScriptFile>
    {
        public override void Visit(JavaScriptFile target, NotificationCollection notifications)
        {
            if (JavaScriptHelper.IsGloballyIgnoredJavaScriptFile(target.FileName))
            {
                return;
            }

            // A call matches when its callee prints exactly 'parseInt' and its last child holds
            // exactly one entry. 'parseInt("10")' is reported, 'parseInt("10", 10)' has two
            // entries and passes, and 'Number.parseInt("10")' fails the callee text test.
            var nodes = from node in target.AstAsEnumerable
                        where node is CallNode
                        select node as CallNode into cn
                        where cn.Function.ToString() == "parseInt" 
                        select cn into x
                        where (x.Children.Last().Children.Count() == 1)
                        select x;

            // Each call reported here names the call node, so the context shown is the whole
            // parseInt expression.
            foreach (var node in nodes)
            {
                ElementSummary summary = target.GetSummaryWithLineNumbers(node);
                var message = string.Format(this.MessageTemplate(), RuleResourceHelper.GetNotificationContext(node), target.ReadableElementName);

                Notify(target, message, summary, notifications, RuleResourceHelper.GetSuppressMessageInfo(node));
            }
        }
    }

    /// <summary>
    /// Applies only to SharePoint versions 15 and 16, as the metadata lists, and has no links.
    /// </summary>
    [RuleMetadata(typeof(BestPracticesGroup),
        CheckId = "SPC058913",
        DisplayName = "Do not declare code in the global namespace directly",
        Description = "Do not declare code in the global namespace directly. Instead consider using the $_global_ namespace pattern with Namespace registration, this will ensure correct execution with the MDS garbage collector",
        DefaultSeverity = Severity.Information,
        SharePointVersion = new[] { "15", "16" },
        Message = "Do not declare '{0}' in file '{1}' in the global namespace directly",
        Resolution = "<strong>Bad Practice</strong>\r\n<code>var globalFooAddition = function(foo) {\r\n  return foo + 1;\r\n};</code> " +
                     "\r\n<strong>Good Practice</strong>\r\n" +
                     "<code>// Method accepts whole namespace chain, registers Namespaces and creates objects\r\n" +
                     "Type.RegisterNamespace('MyApp');\r\nMyApp.fooAddition = function(foo) {\r\n  return foo + 1;\r\n};</code>",
                     Links = new string[] { })]
    public class CodeDeclaredInGlobalNamespace : Rule<JavaScriptFile>
    {
        // A function counts as global when the scope enclosing its parent node is the GlobalScope.
        // Functions whose parent sits inside another function's body are therefore skipped, and
        // only outermost ones are reported.
        public override void Visit(JavaScriptFile target, NotificationCollection notifications)
        {
            if (JavaScriptHelper.IsGloballyIgnoredJavaScriptFile(target.FileName))
            {
                return;
            }

            // Detect functions declared in the global scope
            var globalFunctions = target.AstAsEnumerable.OfType<FunctionObject>().Where(fo => fo.Parent.EnclosingScope is GlobalScope);

            // Generate Messages
            foreach (var node in globalFunctions)
            {
                // The summary and message name the function object itself, so a reported global
                // function is shown by its own source context.
                ElementSummary summary = target.GetSummaryWithLineNumbers(node);
                var message = string.Format(this.MessageTemplate(), RuleResourceHelper.GetNotificationContext(node), target.ReadableElementName);

                Notify(target, message, summary, notifications, RuleResourceHelper.GetSuppressMessageInfo(node));
            }
        }
    }

    /// <summary>
    /// Reports loose equality comparisons used directly as an if condition.
    /// </summary>
    [RuleMetadata(typeof(BestPracticesGroup),
        CheckId = "SPC058901",
        DisplayName = "Consider using a \"Value and Type\" comparison in if statements",
        Description = "Consider using a \"Value and Type\" comparison in if statements, it is possible for values to be the same but types to be different. This helps to prevent cases such as \"0 == false\" from occuring. This isn't required were a type is asserted",
        DefaultSeverity = Severity.Information,
        SharePointVersion = new[] { "12", "14", "15", "16" },
        Message = "Consider use of the value + type comparison operator in '{0}' in file '{1}'",
        Resolution = "<strong>Bad Practice</strong> \r\n<code>// Ensure the objects are of same value, then return desired value  \r\nif(object1 == false) return true; " +
                     "\r\nif(object2 != 1) return true; \r\n</code> " +
                     "\r\n<strong>Good Practice</strong> \r\n" +
                     "<code>// Ensure the objects are of same type and value, then return desired value  \r\nif(object1 === false) return true; " +
                     "\r\nif(object2 !== 1) return true; \r\n</code>",
        Links = new[] { "W3Schools: Comparison types in JavaScript", @"http://www.w3schools.com/js/js_comparisons.asp", "Mozilla Developer Network: Sameness in JavaScript", "https://developer.mozilla.org/en/docs/Web/JavaScript/Guide/Sameness" })]
    public class ConsiderToUseStrongComparisonInIfStatements : Rule<JavaScriptFile>
    {
        // Only a comparison whose parent is the if node counts, so 'if (a == b)' is reported while
        // 'if (a == b && c)' is not, because there the comparison sits under the && operator. A
        // comparison with any operand of unary precedence, such as 'typeof x == "string"', is
        // skipped, in line with the description's note that an asserted type needs no strict
        // comparison.
        public override void Visit(JavaScriptFile target, NotificationCollection notifications)
        {
            if (JavaScriptHelper.IsGloballyIgnoredJavaScriptFile(target.FileName))
            {
                return;
            }

            // Matching uses the operator's source text, so '===' and '!==' never equal these
            // strings and are left alone.
            string[] notRecommendedOperators = { "==", "!=" };

            // Detect comparisons in if statements
            var nodes = from node in target.AstAsEnumerable
                        where node is BinaryOperator
                        select node as BinaryOperator into op
                        where op.Parent is IfNode
                        where op.Children.All(child => child.Precedence != OperatorPrecedence.Unary)
                        where op.OperatorContext != null && notRecommendedOperators.Contains(op.OperatorContext.Code)
                        select op;

            // Generate Messages
            foreach (var node in nodes)
            {
                // The null check on OperatorContext in the query above keeps nodes without source
                // text out before any summary is built here.
                ElementSummary summary = target.GetSummaryWithLineNumbers(node);
                var message = string.Format(this.MessageTemplate(), RuleResourceHelper.GetNotificationContext(node), target.ReadableElementName);

                // One notification per loose comparison, so an if statement with both '==' and
                // '!=' nested under a single operator still yields only the direct child's report.
                Notify(target, message, summary, notifications, RuleResourceHelper.GetSuppressMessageInfo(node));
            }
        }
    }
}
