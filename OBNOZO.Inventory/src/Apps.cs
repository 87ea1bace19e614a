/*
 * Adds one inventory row per app definition, reporting its name, title, version, icon, supported
 * SharePoint version range, start and settings pages, product ID and supported locales. Every
 * optional value starts as a placeholder and is replaced only when the app's data supplies it, so
 * each row always has all ten cells in column order.
 */
using System;
using System.Linq;
using System.Web;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Inventory;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Apps;
using OBNOZO.Sdk.Helpers;

namespace OBNOZO.Inventory
{
    [InventoryMetadata(typeof(PackageContainmentGroup), CheckId = "SPI013101", DisplayName = "Apps", Description = "Provides information about all Apps.", Message = "Added apps to inventory", SharePointVersion = new[] { "12", "14", "15", "16" })]
    public class Apps : Inventory<AppDefinition>
    {
        public override void Visit(AppDefinition app, NotificationCollection notifications)
        {
            // These placeholders stay in the row when Properties or the matching sub-value is
            // null. StartPage and SettingsPage contribute their Value, not the object itself.
            string title = "[Not set]";
            string image = "[Not set]";
            string startPage = "[Not set]";
            string settingsPage = "[Not set]";
            string locales = "[Not set]";

            if (app.Properties != null)
            {
                if (app.Properties.Title != null)
                {
                    title = app.Properties.Title;
                }

                if (app.Properties.StartPage != null)
                {
                    startPage = app.Properties.StartPage.Value;
                }

                if (app.Properties.SettingsPage != null)
                {
                    settingsPage = app.Properties.SettingsPage.Value;
                }

                // Locale culture names are joined with a comma and a space, so the two locales
                // en-US and de-DE become "en-US, de-DE". An empty collection yields an empty
                // string, not the placeholder.
                if (app.Properties.SupportedLocales != null)
                {
                    locales =
                        string.Join(", ", app.Properties.SupportedLocales.Select(s => s.CultureName));
                }
            }

            // The icon file's bytes are embedded as a base64 PNG data URI, so the report can show
            // the image without referring to the file on disk.
            if (!string.IsNullOrEmpty(app.AppIconPath))
            {
                image = "data:image/png;base64," + Convert.ToBase64String(LongFilenameHelper.ReadAllBytes(app.AppIconPath));
            }

            // Columns and values are paired by position, so adding a column means adding its value
            // at the same index.
            string[] columns = { "Name", "Title", "Version", "Image", "SharePointMinVersion", "SharePointMaxVersion", "StartPage", "SettingsPage", "Product ID", "Supported Locales" };
            string[] values = { app.ReadableElementName, title, app.Version ?? "[not set]", image, app.SharePointMinVersion ?? "[not set]", app.SharePointMaxVersion ?? "[not set]", startPage, settingsPage, app.ProductID ?? "[not set]", locales };
            string message = this.MessageTemplate();

            Notify(app, columns, values, message, notifications);
        }
    }
}
