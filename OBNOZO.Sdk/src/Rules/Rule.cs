/*
 * Base class that rule authors derive from to inspect one kind of target and report findings. The
 * host calls Initialize, then Visit for each target of type TTarget with a shared
 * NotificationCollection, then CleanUp, and both hooks return true unless overridden. Every Notify
 * overload forwards to RuleExtensions with this rule as the first argument, so each finding is
 * raised on behalf of the rule that called it. Configuration and the three comment strings are
 * plain settable state kept on the rule instance.
 */
using System;
using System.Collections.Generic;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Visitor;
using System.Linq.Expressions;

namespace OBNOZO.Sdk.Rules
{
    /// <summary>
    /// Represents a rule
    /// </summary>
    public abstract class Rule<TTarget> : IRule, IVisitor<TTarget> where TTarget : class
    {
        /// <summary>
        /// Protected, so only derived rule classes can create instances.
        /// </summary>
        protected Rule() { }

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
            // Does nothing by default; rules that keep state across Visit calls can override this
            // to clear it.
            return true;
        }
        #endregion

        /// <summary>
        /// Is executed by the SPCA analysis runtime environment after an assembly has been analyzed
        /// but before the first <see cref="Rule"/> is executed.
        /// </summary>
        public virtual bool Initialize()
        {
            // Does nothing by default; overrides can prepare state that later Visit calls read.
            return true;
        }

        /// <summary>
        /// Names the affected property as a plain string; in the forwarded call propertyName moves
        /// ahead of the collection.
        /// </summary>
        protected void Notify<TElement>(TElement element, string message, NotificationCollection collection, string propertyName, SuppressMessageInfo suppressMessageInfo = null)
        {
            RuleExtensions.Notify(this, element, message, propertyName, collection, suppressMessageInfo);
        }

        /// <summary>
        /// The property comes as an expression tree such as x =&gt; x.Title, which RuleExtensions
        /// receives as a tree rather than as a string; TElement must be a reference type for this
        /// overload.
        /// </summary>
        protected void Notify<TElement, TProperty>(TElement element, string message, NotificationCollection collection, Expression<Func<TElement, TProperty>> propertySelector, SuppressMessageInfo suppressMessageInfo = null) where TElement : class
        {
            RuleExtensions.Notify<TElement, TProperty>(this, element, message, propertySelector, collection, suppressMessageInfo);
        }

        /// <summary>
        /// Reports against the element as a whole, with no property, summary or child object.
        /// </summary>
        protected void Notify<TElement>(TElement element, string message, NotificationCollection collection, SuppressMessageInfo suppressMessageInfo = null)
        {
            RuleExtensions.Notify(this, element, message, collection, suppressMessageInfo);
        }

        /// <summary>
        /// A call with exactly these four arguments binds here rather than to the next overload,
        /// because C# prefers the candidate that needs no default for an omitted optional
        /// parameter; both pass a null suppression in that case.
        /// </summary>
        protected void Notify<TElement>(TElement element, string message, ElementSummary elementSummary, NotificationCollection collection)
        {
            RuleExtensions.Notify(this, element, message, elementSummary, collection, null);
        }

        protected void Notify<TElement>(TElement element, string message, ElementSummary elementSummary, NotificationCollection collection, SuppressMessageInfo suppressMessageInfo = null)
        {
            RuleExtensions.Notify(this, element, message, elementSummary, collection, suppressMessageInfo);
        }

        /// <summary>
        /// The only overload here that hands an explicit Severity to RuleExtensions along with the
        /// summary.
        /// </summary>
        protected void Notify<TElement>(TElement element, string message, ElementSummary elementSummary, Severity overwriteSeverity, NotificationCollection collection, SuppressMessageInfo suppressMessageInfo = null)
        {
            RuleExtensions.Notify(this, element, message, elementSummary, collection, overwriteSeverity, suppressMessageInfo);
        }

        /// <summary>
        /// Points the finding at a property of a child object instead of the element itself, with
        /// the child and its property name passed as separate arguments.
        /// </summary>
        protected void Notify<TElement>(TElement element, string message, NotificationCollection collection, object childElement, string childElementProperty, SuppressMessageInfo suppressMessageInfo = null)
        {
            RuleExtensions.Notify(this, element, message, collection, childElement, childElementProperty, suppressMessageInfo);
        }
        /// <summary>
        /// Overloads starting with VisitorMetadata pass that metadata to RuleExtensions explicitly
        /// alongside this rule.
        /// </summary>
        protected void Notify<TElement>(VisitorMetadata visitorMetaData, TElement element, string message, NotificationCollection collection, SuppressMessageInfo suppressMessageInfo = null)
        {
            RuleExtensions.Notify(this, visitorMetaData, element, message, collection, suppressMessageInfo);
        }

        protected void Notify<TElement>(VisitorMetadata visitorMetaData, TElement element, string message, ElementSummary elementSummary, NotificationCollection collection, SuppressMessageInfo suppressMessageInfo = null)
        {
            RuleExtensions.Notify(this, visitorMetaData, element, message, elementSummary, collection, suppressMessageInfo);
        }

        /// <summary>
        /// Func&lt;String&gt; is a delegate, not an expression tree, so RuleExtensions can only
        /// invoke it, not inspect it.
        /// </summary>
        protected void Notify<TElement>(TElement element, string message, NotificationCollection collection, Func<String> propertySelector, SuppressMessageInfo suppressMessageInfo = null)
        {
            RuleExtensions.Notify(this, element, message, propertySelector, collection, suppressMessageInfo);
        }

        /// <summary>
        /// Configuration (name value pairs) that can be specified in a AnalysisRuleset
        /// Each analyzer may have different configuration. The configuration is provided
        /// before the analyzer is being run.
        /// </summary>
        public Dictionary<string, string> Configuration
        {
            get { return configuration; }
            // The setter replaces the whole dictionary, so whatever is assigned here, null
            // included, is what readers get afterwards.
            set { configuration = value; }
        }
        /// <summary>
        /// Starts as an empty dictionary, so a rule with no configured values can still look keys
        /// up.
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
