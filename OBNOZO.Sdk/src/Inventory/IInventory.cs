/*
 * Marker by which the engine finds the inventory visitors among all loaded visitors.
 */
namespace OBNOZO.Sdk.Inventory
{
    /// <summary>
    /// A visitor that lists the elements of an application.
    /// </summary>
    public interface IInventory : IVisitor
    {
    }
}
