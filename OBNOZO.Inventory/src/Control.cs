/*
 * Lists each delegate control as a row of its ID, sequence, control class and control source, with
 * a message built from its readable element name.
 */
using OBNOZO.Inventory.Groups;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Inventory;
using OBNOZO.Sdk.Model;

namespace OBNOZO.Inventory
{
    [InventoryMetadata(typeof(FeatureElementsGroup),
      CheckId = "SPI026101",
      DisplayName = "Delegate controls",
      Description = "Provides information about deployed DelegateControls.",
      Message = "Added DelegateControl '{0}' to inventory",
      SharePointVersion = new[] { "12", "14", "15", "16" })]
    public class Control : Sdk.Inventory.Inventory<DelegateControlDefinition>
    {
        public override void Visit(DelegateControlDefinition target, NotificationCollection notifications)
        {
            string[] columns = new[] { "Id", "Sequence", "ControlClass", "ControlSrc" };

            // Sequence shows as an empty string when unspecified; Id, ControlClass and ControlSrc
            // are passed unchanged and may be null, since no helper guards them.
            string[] values = new[] { target.Id, target.SequenceSpecified ? target.Sequence.ToString() : string.Empty, target.ControlClass, target.ControlSrc };
            var message = string.Format(this.MessageTemplate(), target.ReadableElementName);

            Notify(target, columns, values, message, notifications);
        }
    }
}
