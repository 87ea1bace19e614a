/*
 * Extension overloads that let a visitor record an inventory finding about a model element.
 * Shorter overloads fill in defaults and forward to the overload taking metadata and a property
 * selector. A missing property becomes a selector returning an empty string, and missing metadata
 * comes from the rule's GetVisitorMetadata. The final overload checks its arguments, builds an
 * InventoryNotification with the element summary and analyzer info, and adds it to the shared
 * collection.
 */
using System;
using System.Linq.Expressions;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.Utilities;

namespace OBNOZO.Sdk
{
    public static class InventoryExtensions
    {
        public static void Notify(this IVisitor rule, object element, string[] inventoryFields, string[] inventoryValues, string message, NotificationCollection collection)
        {
            rule.Notify(element, inventoryFields, inventoryValues, message, () => string.Empty, collection);
        }

        /// <summary>
        /// Fetches the rule's metadata and forwards to the full overload.
        /// </summary>
        public static void Notify(this IVisitor rule, object element, string[] inventoryFields, string[] inventoryValues, string message, System.Func<string> propertySelector, NotificationCollection collection)
        {
            var visitorMetaData = rule.GetVisitorMetadata();
            var elementSummary = element.GetSummary(propertySelector());
            rule.Notify(visitorMetaData, element, inventoryFields, inventoryValues, message, propertySelector, collection);
        }

        public static void Notify(this IVisitor rule, VisitorMetadata visitorMetaData, object element, string[] inventoryFields, string[] inventoryValues, string message, NotificationCollection collection)
        {
            rule.Notify(visitorMetaData, element, inventoryFields, inventoryValues, message, () => string.Empty, collection);
        }

        /// <summary>
        /// The selector runs here to get the property name that GetSummary uses to describe the
        /// element.
        /// </summary>
        public static void Notify(this IVisitor rule, VisitorMetadata ruleMetadata, object element, string[] inventoryFields, string[] inventoryValues, string message, System.Func<string> propertySelector, NotificationCollection collection)
        {
            // Rule, element, selector and collection are all required; inventory arrays, message
            // and metadata are not checked here.
            Contract.RequiresArgumentNonNull(() => rule, rule);
            Contract.RequiresArgumentNonNull(() => element, element);
            Contract.RequiresArgumentNonNull(() => propertySelector, propertySelector);
            Contract.RequiresArgumentNonNull(() => collection, collection);
            var elementSummary = element.GetSummary(propertySelector());
            var analyzerInfo = rule.GetAnalyzer();
            var notification = new InventoryNotification(element, ruleMetadata, elementSummary, inventoryFields, inventoryValues, message, analyzerInfo);
            // Locking on the collection itself serializes adds from rules notifying concurrently,
            // as long as other writers lock the same object.
            lock (collection)
            {
                collection.Add(notification);
            }
        }

        /// <summary>
        /// Wraps a fixed property name in a selector so it takes the same path as the selector
        /// overloads.
        /// </summary>
        public static void Notify(this IVisitor rule, object element, string[] inventoryFields, string[] inventoryValues, string message, string propertyName, NotificationCollection collection)
        {
            rule.Notify(element, inventoryFields, inventoryValues, message, () => propertyName, collection);
        }

        /// <summary>
        /// The property comes as an expression such as x =&gt; x.Title and is reported by its
        /// member name.
        /// </summary>
        public static void Notify<TElement, TProperty>(this IVisitor rule, TElement element, string[] inventoryFields, string[] inventoryValues, string message, Expression<Func<TElement, TProperty>> propertySelector, NotificationCollection collection)
        {
            rule.Notify(element, inventoryFields, inventoryValues, message, propertySelector.GetMemberName(), collection);
        }
    }
}
