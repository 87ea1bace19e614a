/*
 * Flags empty object literals used to build global object chains, such as Global = Global || {}.
 * Visit walks the file's AST and keeps ObjectLiteral nodes whose text is exactly {}. It then asks
 * IsOfInterest whether the literal's direct parent is a variable declaration or a binary operator.
 * Each literal that passes becomes one notification carrying the node's own suppression info.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using OBNOZO.Sdk;
using OBNOZO.Sdk.JavaScript;
using OBNOZO.Sdk.JavaScript.AjaxMin;
using OBNOZO.Sdk.Rules;

namespace OBNOZO.Rules.JavaScript.Supportability
{
    /// <summary>
    /// Identifies object chains declared in the global namespace directly.
    /// </summary>
    [RuleMetadata(typeof(SupportabilityGroup),
        CheckId = "SPC038902",
        DisplayName = "Consider the use of a Namespace registration method, instead of object chains",
        Description = "Warning, do not declare code in the global namespace directly. Instead consider using the $_global_ namespace pattern with a Namespace registration method, this will ensure correct execution with the MDS garbage collector",
        DefaultSeverity = Severity.Warning,
        SharePointVersion = new string[] { "14", "15", "16" },
        Message = "Consider the use of a Namespace registration method, instead of object chains '{0}' in file '{1}'",
        Resolution = "<strong>Bad Practice</strong>\r\n<code>var Global = Global || {};\r\nGlobal.Child = Global.Child || {};\r\nGlobal.Child.ChildOfChild = Global.Child.ChildOfChild || {};</code>\r\n<strong>Good Practice</strong>\r\n<code>// Method accepts whole namespace chain, registers Namespaces and creates objects\r\nType.RegisterNamespace('Global.Child.ChildOfChild');</code>",
        Links = new string[] { }
        )]
    public class ConsiderUseOfNamespaceRegistration : Rule<JavaScriptFile>
    {
        /// <summary>
        /// Adds a notification if you declare code in the global namespace directly.
        /// </summary>
        /// <param name="target">A visited target.</param>
        /// <param name="notifications">A notification collector.</param>
        public override void Visit(JavaScriptFile target, NotificationCollection notifications)
        {
            // A globally ignored file is skipped entirely.
            if (!OBNOZO.Sdk.Helpers.JavaScriptHelper.IsGloballyIgnoredJavaScriptFile(target.FileName))
            {

                // Example: in var Global = Global || {}; the {} sits under the || BinaryOperator
                // and is reported. A non-empty literal such as {a: 1} fails the text test, and
                // foo({}) fails the parent test.
                foreach (var node in from node in target.AstAsEnumerable where node is ObjectLiteral select node as ObjectLiteral into ol where ol.Context.ToString() == "{}" where IsOfInterest(ol.Parent) select ol)
                {
                    var summary = target.GetSummaryWithLineNumbers(node);
                    string message = string.Format(this.MessageTemplate(), RuleResourceHelper.GetNotificationContext(node), target.ReadableElementName);
                    this.Notify(target, message, summary, notifications, node.GetSuppressMessageInfo());
                }
            }
        }

        /// <summary>
        /// Checks if the node is of interest for this rule. For this rule we're interested in a use where
        /// variable declaration or assignments are done with an object literal set.
        /// </summary>
        /// <param name="node">An AstNode.</param>
        /// <returns>Whether the node is of interest for this rule.</returns>
        private bool IsOfInterest(AstNode node)
        {
            // The parent is null at the tree root, so such
            // literals are never reported.
            if (node == null)
            {
                return false;
            }
            // The list is rebuilt on every call, and only these two parent types qualify.
            List<Type> blacklist = new List<Type>();
            blacklist.Add(typeof(VariableDeclaration));
            blacklist.Add(typeof(BinaryOperator));

            // GetType gives the exact runtime type, so a class derived from either listed type
            // would not match.
            Type compareType = node.GetType();

            return blacklist.Contains(compareType);
        }
    }
}
