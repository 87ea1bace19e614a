/*
 * Extension methods on IVisitor through which rules report findings into a shared
 * NotificationCollection. Every reporting overload follows the same steps. It resolves the rule's
 * metadata and analyzer, and gets or builds an ElementSummary. If the rule's IgnoredFiles setting
 * matches the file, it records the file as ignored and stops. Otherwise it points the summary at
 * the extracted file when that file type is supported, wraps everything in a RuleNotification and
 * adds it to the collection under a lock. The overloads differ only in how the summary is located
 * (property selector, given summary, or XPath of a child element) and in whose metadata or
 * severity the finding carries.
 */
using System;
using System.IO;
using System.Linq.Expressions;
using OBNOZO.Sdk.Helpers;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.Utilities;
using OBNOZO.Sdk.Engine;
using OBNOZO.Sdk.Visitor;

namespace OBNOZO.Sdk
{
    public static class RuleExtensions
    {
        /// <summary>
        ///     Allows the passing of a complete InspectorRule instance into the
        ///     associating notification or alert method for Visitor instances
        /// </summary>
        public static void Notify(this IVisitor rule, object element, string message, NotificationCollection collection, SuppressMessageInfo suppressMessageInfo)
        {
            // An empty selector makes the summary describe the element as a whole rather than one
            // of its properties.
            Notify(rule, element, message, () => string.Empty, collection, suppressMessageInfo);
        }

        /// <summary>
        ///     Allows the passing of a complete InspectorRule instance into the
        ///     associating notification or alert method for Visitor instances
        /// </summary>
        public static void Notify(this IVisitor rule, object element, string message, Func<string> propertySelector, NotificationCollection collection, SuppressMessageInfo suppressMessageInfo)
        {
            // These checks throw before any work is done; suppressMessageInfo is not checked, and
            // null simply means the finding cannot be suppressed.
            Contract.RequiresArgumentNonNull(() => rule, rule);
            Contract.RequiresArgumentNonNull(() => element, element);
            Contract.RequiresArgumentNonNull(() => propertySelector, propertySelector);
            Contract.RequiresArgumentNonNull(() => collection, collection);

            // Metadata and analyzer are fetched even when the file later turns out to be ignored.
            var ruleData = rule.GetVisitorMetadata();
            var ruleAnalyzer = rule.GetAnalyzer();

           
            // The selector is invoked exactly once, here, and its string names the property of the
            // element that the summary locates.
            var elementSummary = element.GetSummary(propertySelector(), true);

            // This must run before source loading and notification, so an ignored file yields no
            // notification and is only recorded through AddIgnoredFile.
            if (IsFileIgnored(rule, elementSummary, collection))
                return;

            LoadSourceCodeIntoElementSummary(elementSummary);


            var notification = new RuleNotification(element, ruleData, elementSummary, message, ruleAnalyzer, suppressMessageInfo);

            // The lock is taken on the collection instance itself, so rules running on several
            // threads can report at once; other writers are covered only if they lock the same
            // object.
            lock (collection)
            {
                collection.Add(notification);
            }
        }

        /// <summary>
        /// Returns true only when the rule's configuration has an "IgnoredFiles" key and
        /// SettingsHelper matches the file's WSP-relative path against that value; a rule without
        /// the key never ignores anything. On a match, the ignored file is logged in the collection
        /// with its reason.
        /// </summary>
        private static bool IsFileIgnored(IVisitor rule, ElementSummary elementSummary, NotificationCollection collection)
        {
            if (rule.Configuration.ContainsKey("IgnoredFiles"))
            {
                var wspRelativeFilename = elementSummary.WspRelativeFilename;
                bool ignored = SettingsHelper.IsIgnoredFileName(wspRelativeFilename, rule.Configuration["IgnoredFiles"]);
                if (ignored)
                {
                    collection.AddIgnoredFile(rule, elementSummary, $"Ignored file '{wspRelativeFilename}' due to configuration");

                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Path.GetExtension keeps the leading dot and the value is lowered first, so ".ASPX"
        /// matches ".aspx"; an empty extension or any type not listed, such as ".dll", returns
        /// false.
        /// </summary>
        private static bool IsSupportedSourceCode(string fileExtension)
        {
            var fileExt = fileExtension.ToLower();

            switch (fileExt)
            {
                case ".master":
                case ".aspx":

                case ".ascx":

                case ".asp":

                case ".webpart":

                case ".dwp":

                case ".xslt":

                case ".xml":

                case ".htm":

                case ".html":

                case ".js":

                case ".css":
                    return true;
            }
            return false;
        }


        /// <summary>
        /// Allows the passing of a complete InspectorRule instance into the
        /// associating notification or alert method for Visitor instances
        /// </summary>
        public static void Notify(this IVisitor rule, object element, string message, ElementSummary elementSummary, NotificationCollection collection)
        {
            // Passing null suppression info means a notification from this overload is never
            // marked suppressed.
            Notify(rule, element, message, elementSummary, collection, null);
        }

        /// <summary>
        /// Allows the passing of a complete InspectorRule instance into the
        /// associating notification or alert method for Visitor instances
        /// </summary>
        public static void Notify(this IVisitor rule, object element, string message, ElementSummary elementSummary, NotificationCollection collection, SuppressMessageInfo suppressMessageInfo)
        {
            Contract.RequiresArgumentNonNull(() => rule, rule);
            Contract.RequiresArgumentNonNull(() => element, element);
            Contract.RequiresArgumentNonNull(() => collection, collection);

            var ruleData = rule.GetVisitorMetadata();
            var ruleAnalyzer = rule.GetAnalyzer();

            if (IsFileIgnored(rule, elementSummary, collection))
                return;

            LoadSourceCodeIntoElementSummary(elementSummary);

           
            var notification = new RuleNotification(element, ruleData, elementSummary, message, ruleAnalyzer, suppressMessageInfo);
            
            lock (collection)
            {
                collection.Add(notification);
            }
        }

        /// <summary>
        /// Allows the passing of a complete InspectorRule instance into the
        /// associating notification or alert method for Visitor instances
        /// </summary>
        public static void Notify(this IVisitor rule, object element, string message, ElementSummary elementSummary, NotificationCollection collection, Severity severity, SuppressMessageInfo suppressMessageInfo)
        {
            Contract.RequiresArgumentNonNull(() => rule, rule);
            Contract.RequiresArgumentNonNull(() => element, element);
            Contract.RequiresArgumentNonNull(() => collection, collection);

            var ruleData = rule.GetVisitorMetadata();
            var ruleAnalyzer = rule.GetAnalyzer();


            // The metadata is cloned before the severity is changed, so the object returned by
            // GetVisitorMetadata keeps its own severity. MemberwiseClone is shallow, so arrays and
            // the visitor group stay shared with the original.
            var customRuleData = (VisitorMetadata)ruleData.Clone();      
            customRuleData.Severity = severity;

            if (IsFileIgnored(rule, elementSummary, collection))
                return;

            LoadSourceCodeIntoElementSummary(elementSummary);


            var notification = new RuleNotification(element, customRuleData, elementSummary, message, ruleAnalyzer, suppressMessageInfo);

            lock (collection)
            {
                collection.Add(notification);
            }
        }

        private static void LoadSourceCodeIntoElementSummary(ElementSummary elementSummary)
        {
            // A location that is already set always wins. Otherwise the temp file must exist and
            // have a supported extension. For example, a TempFileName ending in "Default.aspx"
            // with LineNumber 42 becomes the SourceCodeLocation with SourceCodeLineNumber 42,
            // while a ".dll" leaves both unset.
            if (string.IsNullOrEmpty(elementSummary.SourceCodeLocation) &&
                elementSummary.TempFileName != null &&
                LongFilenameHelper.FileExists(elementSummary.TempFileName) && IsSupportedSourceCode(Path.GetExtension(elementSummary.TempFileName)))
            {
                elementSummary.SourceCodeLocation = elementSummary.TempFileName;
                elementSummary.SourceCodeLineNumber = elementSummary.LineNumber;
            }
        }

        /// <summary>
        ///     Allows the passing of a complete InspectorRule instance into the
        ///     associating notification or alert method for Visitor instances
        /// </summary>
        public static void Notify(this IVisitor rule, VisitorMetadata visitorMetaData, object element, string message, NotificationCollection collection, SuppressMessageInfo suppressMessageInfo)
        {

            // The caller supplies the metadata instead of the rule's own, and the summary covers
            // the whole element.
            var elementSummary = element.GetSummary(string.Empty, true);
            var ruleAnalyzer = rule.GetAnalyzer();

            if (IsFileIgnored(rule, elementSummary, collection))
                return;

            LoadSourceCodeIntoElementSummary(elementSummary);


            var notification = new RuleNotification(element, visitorMetaData, elementSummary, message, ruleAnalyzer, suppressMessageInfo);

            lock (collection)
            {
                collection.Add(notification);
            }
        }

        /// <summary>
        ///     Allows the passing of a complete InspectorRule instance into the
        ///     associating notification or alert method for Visitor instances
        /// </summary>
        public static void Notify(this IVisitor rule, VisitorMetadata visitorMetaData, object element, string message, ElementSummary elementSummary, NotificationCollection collection, SuppressMessageInfo suppressMessageInfo)
        {

            // Like the overload above, but with a summary the caller has already built.
            var ruleAnalyzer = rule.GetAnalyzer();

            if (IsFileIgnored(rule, elementSummary, collection))
                return;

            LoadSourceCodeIntoElementSummary(elementSummary);

            var notification = new RuleNotification(element, visitorMetaData, elementSummary, message, ruleAnalyzer, suppressMessageInfo);

            lock (collection)
            {
                collection.Add(notification);
            }
        }

        /// <summary>
        ///     Allows the passing of a complete InspectorRule instance into the
        ///     associating notification or alert method for Visitor instances
        /// </summary>
        public static void Notify(this IVisitor rule, object element, string message, string propertyName, NotificationCollection collection, SuppressMessageInfo suppressMessageInfo)
        {
            // Wraps the fixed property name in a selector so the selector overload does the work.
            Notify(rule, element, message, () => propertyName, collection, suppressMessageInfo);
        }

        /// <summary>
        /// The property comes as an expression such as x =&gt; x.Title; its member name is the
        /// property the summary locates.
        /// </summary>
        public static void Notify<TElement, TProperty>(this IVisitor rule, TElement element, string message, Expression<Func<TElement, TProperty>> propertySelector, NotificationCollection collection, SuppressMessageInfo suppressMessageInfo)
        {
            Notify(rule, element, message, propertySelector.GetMemberName(), collection, suppressMessageInfo);
        }

        internal static void Notify(this IVisitor rule, object element, string message, NotificationCollection collection, object childElement, string childElementProperty, SuppressMessageInfo suppressMessageInfo)
        {
            // The XPath locates childElement's property relative to element, so the finding points
            // inside the parent; the explicit-summary overload then performs the ignore and source
            // steps.
            string xpath = XPathGenerator.GetXPath(childElement, childElementProperty, element);

            var elementSummary = element.GetSummary(xpath, true);

            rule.Notify(element, message, elementSummary, collection, suppressMessageInfo);
        }
    }
}
