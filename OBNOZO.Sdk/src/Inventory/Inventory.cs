/*
 * Base class for inventories, which visit targets of one type and record named fields with values
 * for each element they find. The host runs Initialize, then Visit for each target with a shared
 * NotificationCollection, then CleanUp. Notify overloads pass field names and values as two string
 * arrays to InventoryExtensions with this inventory first, together with a message and an optional
 * way to name the affected property.
 */
using System;
using System.Collections.Generic;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Visitor;
using System.Linq.Expressions;

namespace OBNOZO.Sdk.Inventory
{
    /// <summary>
    /// Represents a inventory
    /// </summary>
    public abstract class Inventory<TTarget> : IInventory, IVisitor<TTarget> where TTarget : class
    {
        /// <summary>
        /// Protected, so only derived inventory classes can create instances.
        /// </summary>
        protected Inventory() { }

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
        /// but before the first <see cref="Inventory"/> is executed.
        /// </summary>
        public virtual bool Initialize()
        {
            // Does nothing by default and returns true; override to prepare state that Visit
            // reads.
            return true;
        }

        /// <summary>
        /// Field names and their values travel as separate arrays, with VisitorMetadata supplied
        /// explicitly.
        /// </summary>
        protected void Notify<TElement>(VisitorMetadata visitorMetaData, TElement element, String[] inventoryFields, String[] inventorValues, string message, NotificationCollection collection)
        {
            InventoryExtensions.Notify(this, visitorMetaData, element, inventoryFields, inventorValues, message, collection);
        }

        /// <summary>
        /// Forwards to another Notify overload of this class rather than to InventoryExtensions
        /// directly.
        /// </summary>
        protected void Notify<TElement>(TElement element, String[] inventoryFields, String[] inventoryValues, NotificationCollection collection, string propertyName)
        {
            this.Notify<TElement>(element, inventoryFields, inventoryValues, string.Empty, collection, () => propertyName);
        }

        /// <summary>
        /// Expression tree selector, available only when TElement is a reference type.
        /// </summary>
        protected void Notify<TElement, TProperty>(TElement element, String[] inventoryFields, String[] inventoryValues, string message, NotificationCollection collection, Expression<Func<TElement, TProperty>> propertySelector) where TElement : class
        {
            InventoryExtensions.Notify<TElement, TProperty>(this, element, inventoryFields, inventoryValues, message, propertySelector, collection);
        }

        /// <summary>
        /// Element-level entry with a message and no property selector.
        /// </summary>
        protected void Notify<TElement>(TElement element, String[] inventoryFields, String[] inventoryValues, string message, NotificationCollection collection)
        {
            InventoryExtensions.Notify(this, element, inventoryFields, inventoryValues, message, collection);
        }

        /// <summary>
        /// Delegate form, which InventoryExtensions can invoke but cannot inspect as an expression
        /// tree.
        /// </summary>
        protected void Notify<TElement>(TElement element, String[] inventoryFields, String[] inventorValues, string message, NotificationCollection collection, Func<String> propertySelector)
        {
            InventoryExtensions.Notify(this, element, inventoryFields, inventorValues, message, propertySelector, collection);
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
        /// Starts empty so an inventory with no configured values can still read it; the setter
        /// replaces the whole dictionary.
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
