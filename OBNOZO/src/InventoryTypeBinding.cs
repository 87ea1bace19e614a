/*
 * Binds the inventory service to the IInventory interface type.
 */
using System;
using OBNOZO.Sdk.Inventory;

internal sealed class InventoryTypeBinding : ServiceBinding
{
    internal override Type GetVisitorType()
    {
        return typeof(IInventory);
    }
}
