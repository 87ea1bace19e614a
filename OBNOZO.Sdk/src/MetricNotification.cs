/*
 * Records metric values as MetricNotification entries in a NotificationCollection and rolls them
 * up to parent elements. All the Notify overloads funnel into the one that takes metadata, a
 * property selector, an aggregate flag and a message. That method either adds a plain notification
 * or merges the number into an existing aggregated one. It then follows a public Parent property
 * by reflection and calls Notify again for the parent with aggregation switched on. As a result
 * each ancestor ends up with one aggregated notification per metric display name, combined
 * according to the metric's Aggregation setting.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.Utilities;
using OBNOZO.Sdk.Visitor;

namespace OBNOZO.Sdk
{
    /// <summary>
    /// Reperesents a <see cref="Notification"/> that contains metrics of the SharePoint solution being inspected.
    /// </summary>
    [DebuggerDisplay("Severity: {Severity} Rule: {VisitorMetadata}")]
    public class MetricNotification : Notification
    {

        public MetricNotification(object visitedElement, VisitorMetadata ruleMetadata, ElementSummary elementSummary, int number, string message, bool isAggregated, AnalyzerInfo analyzer, SuppressMessageInfo suppressMessageInfo)
            : base(visitedElement, ruleMetadata, elementSummary, message, analyzer, suppressMessageInfo)
        {
            Number = number;
            IsAggregated = isAggregated;
            AggregatedSum = number;
            AggregatedCount = 1;
        }

        /// <summary>
        /// Holds the metric value. For aggregated notifications it is rewritten in place each time
        /// another value is merged.
        /// </summary>
        public int Number { get; set; }
        public bool IsAggregated { get; set; }

        internal long AggregatedSum;
        internal int AggregatedCount;

    }

    public static class MetricExtensions
    {
        /// <summary>
        /// Uses an empty property selector, so the summary describes the element itself and no
        /// aggregation happens at this level.
        /// </summary>
        public static void Notify(this IVisitor rule, object element, int number, NotificationCollection collection)
        {
            rule.Notify(element, number, () => string.Empty, collection);
        }

        /// <summary>
        /// The supplied summary only feeds the message text; the notification itself gets a summary
        /// rebuilt from the element by the central overload.
        /// </summary>
        public static void Notify(this IVisitor rule, object element, int number, ElementSummary elementSummary, NotificationCollection collection)
        {
            var ruleMetadata = rule.GetVisitorMetadata();
            // The template receives the element name as {0} and the number as {1}. For example,
            // the template "{0} has {1} lines" with name Foo and number 12 gives "Foo has 12
            // lines".
            var fullMessage = string.Format(rule.MessageTemplate(), elementSummary.Name, number);

            Notify(rule, ruleMetadata, element, number, () => string.Empty, collection, false, fullMessage);
        }

        public static void Notify(this IVisitor rule, object element, int number, Func<string> propertySelector, NotificationCollection collection)
        {
            Notify(rule, element, number, propertySelector, collection, false);
        }

        public static void Notify(this IVisitor rule, object element, int number, Func<string> propertySelector, NotificationCollection collection, bool aggregateValues)
        {
            var ruleMetadata = rule.GetVisitorMetadata();
            var property = propertySelector();
            var elementSummary = element.GetSummary(property, true);
            var fullMessage = string.Format(rule.MessageTemplate(), elementSummary.Name, number);

            Notify(rule, ruleMetadata, element, number, propertySelector, collection, aggregateValues, fullMessage);
        }

        public static void Notify(this IVisitor rule, VisitorMetadata visitorMetaData, object element, int number, NotificationCollection collection, string message)
        {
            Notify(rule, visitorMetaData, element, number, () => string.Empty, collection, false, message);
        }

        public static void Notify(this IVisitor rule, VisitorMetadata ruleMetadata, object element, int number, Func<string> propertySelector, NotificationCollection collection, bool aggregateValues, string message)
        {
            // Rule, element, property selector and collection must all be non-null.
            Contract.RequiresArgumentNonNull(() => rule, rule);
            Contract.RequiresArgumentNonNull(() => element, element);
            Contract.RequiresArgumentNonNull(() => propertySelector, propertySelector);
            Contract.RequiresArgumentNonNull(() => collection, collection);

            var elementSummary = element.GetSummary(propertySelector(), true);

            // With aggregation on, the metadata must be a MetricMetadata. A metric whose
            // Aggregation is None adds nothing at this element, but the walk up to the parents
            // below still runs.
            if (aggregateValues)
            {
                var metricRule = ruleMetadata as MetricMetadata;

                if (metricRule.Aggregation != MetricAggregation.None)
                {
                    // An existing entry matches only when it wraps the very same element object,
                    // compared by reference, and its metadata has the same DisplayName.
                    var existingNotification = collection
                        .Where(t => t is MetricNotification)
                        .Cast<MetricNotification>()
                        .Where(t => t.VisitedElement == element)
                        .Where(t => t.VisitorMetadata.DisplayName == ruleMetadata.DisplayName)
                        .FirstOrDefault();

                    if (existingNotification == null)
                    {
                        var analyser = rule.GetAnalyzer();

                        // The first value seen for an element opens its aggregated notification,
                        // which is marked IsAggregated and carries no suppression info.
                        var metricNotification = new MetricNotification(element, ruleMetadata, elementSummary, number, message, true, analyser, null);
                        collection.Add(metricNotification);
                    }
                    else
                    {
                        if (metricRule.Aggregation == MetricAggregation.Average)
                        {
                            // Averages all values merged so far, using Math.Round's
                            // default rounding to even. For example, 2 and 3 give 2.5, which
                            // becomes 2, while 3 and 4 give 3.5, which becomes 4.
                            existingNotification.AggregatedSum += number;
                            existingNotification.AggregatedCount++;
                            existingNotification.Number = (int)Math.Round(existingNotification.AggregatedSum / (double)existingNotification.AggregatedCount);
                        }
                        else if (metricRule.Aggregation == MetricAggregation.Max)
                        {
                            existingNotification.Number = Math.Max(existingNotification.Number, number);
                        }
                        else // default is Sum
                        {
                            // Any Aggregation other than None, Average or Max adds the numbers, so
                            // 5 followed by 7 gives 12.
                            existingNotification.Number = existingNotification.Number + number;
                        }
                    }
                }
            }
            else
            {
                var analyser = rule.GetAnalyzer();

                // Without aggregation every call adds a new entry, even for an element that has
                // already been reported.
                var metricNotification = new MetricNotification(element, ruleMetadata, elementSummary, number, message, false, analyser, null);
                collection.Add(metricNotification);
            }

            // Recurse up to parent to aggregate values again
            var parentProperty = element.GetType().GetProperty("Parent");
            if (parentProperty != null)
            {
                var parentItem = parentProperty.GetValue(element, null);
                if (parentItem != null)
                {
                    // The parent receives the original number, not this level's aggregated total,
                    // through the overload that rebuilds summary and message for the parent. The
                    // walk ends at the first element with no Parent property or a null Parent.
                    Notify(rule, parentItem, number, () => string.Empty, collection, true);
                }
            }
        }

        /// <summary>
        /// The property comes as an expression such as x =&gt; x.Title and is reported by its
        /// member name.
        /// </summary>
        public static void Notify<TElement, TProperty>(this IVisitor rule, TElement element, int number, Expression<Func<TElement, TProperty>> propertySelector, NotificationCollection collection)
        {
            rule.Notify(element, number, propertySelector.GetMemberName(), collection);
        }

        public static void Notify(this IVisitor rule, object element, int number, string propertyName, NotificationCollection collection)
        {
            // The fixed property name is what the selector returns, so it is passed on to
            // GetSummary for the element.
            Notify(rule, element, number, () => propertyName, collection);
        }


    }
}
