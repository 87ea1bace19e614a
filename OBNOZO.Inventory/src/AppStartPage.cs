/*
 * Adds an app's start page to the inventory only when it points to an absolute http or https
 * address. Entries are filed under ExternalDependenciesGroup for SharePoint 15 and 16.
 */
using System;
using System.ComponentModel;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Inventory;
using OBNOZO.Sdk.Model.Apps;

namespace OBNOZO.Inventory
{
    [OBNOZO.Sdk.InventoryMetadataAttribute(
        typeof(ExternalDependenciesGroup),
        SharePointVersion = new [] { "15", "16" },
        CheckId = "SPI053501",
        DisplayName = "App Start Pages",
        Message = "Added apps Start Page to inventory",
        Description = "Provides information about external Start Pages in Apps.")]
    public class AppStartPage : Inventory<AppDefinition>
    {
        public override void Visit(AppDefinition app, NotificationCollection notifications)
        {
            // A missing Properties, StartPage or Value ends the visit without adding an entry.
            if (app.Properties == null) { return; }
            if (app.Properties.StartPage == null) { return; }

            var url = app.Properties.StartPage.Value;
            if (url == null) { return; }

            // The prefix test is case-sensitive, so 'HTTP:' or an app-relative page adds nothing.
            if (url.StartsWith("http:") || url.StartsWith("https:"))
            {
                var columns = new[] { "Url" };
                var values = new[] { url };
                var message = this.MessageTemplate();

                this.Notify(app, columns, values, message, notifications);
            }
        }
    }
}
