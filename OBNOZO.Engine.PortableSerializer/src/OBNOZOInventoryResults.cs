/*
 * The inventory part of an analysis result, saved as its own file of the project: categories,
 * visitors, notifications, suppressed notifications and the inventory visitors that were applied.
 * The constructor takes the arrays from a result by reference; reading a project copies them back
 * onto one.
 */
namespace OBNOZO.Engine.PortableSerializer
{
    public class OBNOZOInventoryResults
    {
        /// <summary>
        /// Leaves every member null; XmlSerializer fills them in.
        /// </summary>
        public OBNOZOInventoryResults()
        {
        }

        public OBNOZOInventoryResults(OBNOZOAnalysisResult result)
        {
            this.InventoryCategories = result.InventoryCategories;
            this.InventoryVisitors = result.InventoryVisitors;
            this.InventoryNotifications = result.InventoryNotifications;
            this.SuppressedInventoryNotifications = result.SuppressedInventoryNotifications;
            this.LoadedInventoryVisitors = result.LoadedInventoryVisitors;
        }

        public SerializedInventoryCategory[] InventoryCategories { get; set; }
        public SerializedInventoryVisitor[] InventoryVisitors { get; set; }
        public SerializedInventoryNotification[] InventoryNotifications { get; set; }
        public SerializedInventoryNotification[] SuppressedInventoryNotifications { get; set; }
        public SerializedLoadedVisitor[] LoadedInventoryVisitors { get; set; }
    }
}
