/*
 * Defines the notification that carries a dependency: the visited element is its source, Target
 * the element it depends on, and Relation the kind of dependency.
 */
using System.Diagnostics;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Visitor;

namespace OBNOZO.Sdk.Dependencies
{
    /// <summary>
    /// Represents a <see cref="Notification"/> that records a dependency of the visited element on a target element.
    /// </summary>
    [DebuggerDisplay("Severity: {Severity} Rule: {VisitorMetadata} Relation: {Relation}")]
    public class DependencyNotification : Notification
    {
        public DependencyNotification(object visitedElement, VisitorMetadata ruleMetadata, ElementSummary elementSummary, DependencyRelationship relation, IDependencyInformationProvider target, string message, AnalyzerInfo analyzer, SuppressMessageInfo suppressMessageInfo)
            : base(visitedElement, ruleMetadata, elementSummary, message, analyzer, suppressMessageInfo)
        {
            Relation = relation;
            Target = target;
        }

        public DependencyRelationship Relation { get; set; }

        public IDependencyInformationProvider Target { get; set; }
    }
}
