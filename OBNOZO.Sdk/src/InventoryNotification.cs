/*
 * Defines the notification that carries an inventory. On top of the base Notification it keeps two
 * string arrays, one of field names and one of values, which are given at construction and can be
 * set afterwards.
 */
using System.Diagnostics;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Visitor;

namespace OBNOZO.Sdk
{
    /// <summary>
    /// Represents a <see cref="Notification"/> that contains an inventory of the SharePoint solution being checked.
    /// </summary>
    [DebuggerDisplay("Severity: {Severity} Rule: {VisitorMetadata}")]
    public class InventoryNotification : Notification
    {
        public InventoryNotification(object visitedElement, VisitorMetadata ruleMetadata, ElementSummary elementSummary, string[] inventoryFields, string[] inventoryValues, string message, AnalyzerInfo analyzer, SuppressMessageInfo suppressMessageInfo = null)
            : base(visitedElement, ruleMetadata, elementSummary, message, analyzer, suppressMessageInfo)
        {
            // Both arrays are stored by reference as passed, and nothing here checks them for null
            // or checks that their lengths match.
            InventoryFields = inventoryFields;
            InventoryValues = inventoryValues;
        }

        public string[] InventoryFields { get; set; }
        public string[] InventoryValues { get; set; }
    }
}
