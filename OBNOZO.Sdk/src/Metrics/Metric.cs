/*
 * Base class for metrics, which visit targets of one type and report numbers instead of messages.
 * The host runs Initialize, then Visit for each target with a shared NotificationCollection, then
 * CleanUp, and each Notify overload forwards to MetricExtensions with this metric first.
 * Configuration and the comment strings work as they do on Rule.
 */
using System;
using System.Collections.Generic;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Visitor;
using System.Linq.Expressions;

namespace OBNOZO.Sdk.Metrics
{
    /// <summary>
    /// Represents a metric
    /// </summary>
    public abstract class Metric<TTarget> : IMetric, IVisitor<TTarget> where TTarget : class
    {
        /// <summary>
        /// Protected, so only derived metric classes can create instances.
        /// </summary>
        protected Metric() { }

        /// <summary>
        /// Visits (analyzes) a <see cref="T:TTarget"/>
        /// </summary>
        /// <param name="target">The <see cref="T:TTarget"/> to visit.</param>
        /// <param name="notifications">A <see cref="T:Collection`Notification"/> containing a list of
        /// <see cref="T:Notification"/> objects describing problems, warnings and other information.</param>
        public abstract void Visit(TTarget target, NotificationCollection notifications);

        #region Cleanup
        /// <summary>
        /// Is executed by the SPCA analysis runtime environment after an assembly has been completely analyzed.
        /// </summary>
        public virtual bool CleanUp()
        {
            // Does nothing by default and returns true; override to clear state kept across Visit
            // calls.
            return true;
        }
        #endregion

        /// <summary>
        /// Is executed by the SPCA analysis runtime environment after an assembly has been analyzed
        /// but before the first <see cref="Metric"/> is executed.
        /// </summary>
        public virtual bool Initialize()
        {
            // Does nothing by default and returns true; override to prepare state that Visit
            // reads.
            return true;
        }

        /// <summary>
        /// The only overload that carries text: the number travels with explicit VisitorMetadata,
        /// the element and a message.
        /// </summary>
        protected void Notify<TElement>(VisitorMetadata visitorMetaData, TElement element, int number, NotificationCollection collection, string message)
        {
            MetricExtensions.Notify(this, visitorMetaData, element, number, collection, message);
        }

        /// <summary>
        /// Property named by a string; in the forwarded call it moves ahead of the collection.
        /// </summary>
        protected void Notify<TElement>(TElement element, int number, NotificationCollection collection, string propertyName)
        {
            MetricExtensions.Notify(this, element, number, propertyName, collection);
        }

        /// <summary>
        /// Expression tree selector, available only when TElement is a reference type.
        /// </summary>
        protected void Notify<TElement, TProperty>(TElement element, int number, NotificationCollection collection, Expression<Func<TElement, TProperty>> propertySelector) where TElement : class
        {
            MetricExtensions.Notify<TElement, TProperty>(this, element, number, propertySelector, collection);
        }

        /// <summary>
        /// Reports the number for the element as a whole, with no property.
        /// </summary>
        protected void Notify<TElement>(TElement element, int number, NotificationCollection collection)
        {
            MetricExtensions.Notify(this, element, number, collection);
        }

        /// <summary>
        /// The location comes from the given ElementSummary.
        /// </summary>
        protected void Notify<TElement> (TElement element, int number, ElementSummary elementSummary, NotificationCollection collection)
        {
            MetricExtensions.Notify(this, element, number, elementSummary, collection);
        }

        /// <summary>
        /// Delegate form, which MetricExtensions can invoke but cannot inspect as it could an
        /// expression tree.
        /// </summary>
        protected void Notify<TElement>(TElement element, int number, NotificationCollection collection, Func<String> propertySelector)
        {
            MetricExtensions.Notify(this, element, number, propertySelector, collection);
        }


        /// <summary>
        /// Configuration (name value pairs) that can be specified in a AnalysisRuleset
        /// Each analyzer may have different configuration. The configuration is provided
        /// before the analyzer is being run.
        /// </summary>
        public Dictionary<string, string> Configuration
        {
            get { return configuration; }
            set { configuration = value; }
        }
        /// <summary>
        /// Starts empty so a metric with no configured values can still read it; the setter swaps
        /// in whatever dictionary is assigned.
        /// </summary>
        private Dictionary<string, string> configuration = new Dictionary<string, string>();

        /// <summary>
        /// Optional comment or examples on how to configure this visitor, which can be provided by the analyzer.
        /// </summary>
        public String ConfigurationCommentVisitor { get; set; }

        /// <summary>
        /// Optional comment or examples on how to configure all visitors contained within this visitor group, which can be provided by the analyzer.
        /// </summary>
        public String ConfigurationCommentVisitorGroup { get; set; }

        /// <summary>
        /// Optional comment or examples on how to configure this and all other visitors provided by this analyzer, 
        /// provided by the analyzer.
        /// </summary>
        public String ConfigurationCommentAnalyzer { get; set; }
    }
}
