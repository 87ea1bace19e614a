/*
 * Adds one single-column row per remote endpoint URL declared by an app, attached to the app
 * itself. An app with no endpoint collection produces no rows.
 */
using OBNOZO.Sdk.Inventory;
using OBNOZO.Sdk;
using System.Xml.XPath;
using OBNOZO.Sdk.Model;
using System.Web;
using OBNOZO.Sdk.Model.Apps;

namespace OBNOZO.Inventory
{
    [InventoryMetadata(typeof(ExternalDependenciesGroup), CheckId = "SPI053501", DisplayName = "App Remote Endpoints", Description = "Provides information about all RemoteEndpoints in Apps.", Message = "Added apps RemoteEndpoint to inventory", SharePointVersion = new[] { "15", "16" })]
    public class AppRemoteEndpoints : Inventory<AppDefinition>
    {
        public override void Visit(AppDefinition app, NotificationCollection notifications)
        {
            if (app.RemoteEndpoints == null)
            {
                return;
            }

            string[] columns = {
                                "Url"
            };

            // Each endpoint gets its own notification with the same message, so an app declaring
            // three URLs yields three rows.
            foreach (var endpoint in app.RemoteEndpoints)
            {
                string[] values = {
                                       endpoint.Url   
            };
                string message = this.MessageTemplate();

                Notify(app, columns, values, message, notifications);
            }
        }
    }
}
