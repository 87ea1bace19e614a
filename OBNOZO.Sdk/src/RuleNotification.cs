/*
 * Defines the notification for rule findings. It adds no members and hands every constructor
 * argument to Notification. It differs from the inventory and metric kinds only in its debugger
 * display, which also shows the element and the message.
 */
using System.Diagnostics;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Visitor;

namespace OBNOZO.Sdk
{

    /// <summary>
    /// Represents a <see cref="Notification"/>, which is an attribute the violation or the compliance of a rule to a source code.
    /// </summary>
    [DebuggerDisplay("Severity: {Severity} Rule: {VisitorMetadata} Element: {ElementSummary} Message: {Message}")]
    public class RuleNotification : Notification
    {        
        public RuleNotification(object visitedElement, VisitorMetadata ruleMetadata, ElementSummary elementSummary, string message, AnalyzerInfo analyzer, SuppressMessageInfo suppressMessageInfo)
            : base(visitedElement, ruleMetadata, elementSummary, message, analyzer, suppressMessageInfo)
        {
        }
    }
}
