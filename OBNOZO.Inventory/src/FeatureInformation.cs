/*
 * Builds one inventory row per feature. Seven column names are paired by position with seven
 * values, and the message is formatted from the attribute's template with the feature's readable
 * name. The attribute files each entry under PackageContainmentGroup for SharePoint versions 12 to
 * 16.
 */
using System.ComponentModel;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Inventory;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.Utilities;

namespace OBNOZO.Inventory
{
    [OBNOZO.Sdk.InventoryMetadataAttribute(
        typeof(PackageContainmentGroup),
        CheckId = "SPI012101",
        DisplayName = "Features",
        Message = "Added feature '{0}' to inventory",
        SharePointVersion = new string[] { "12", "14", "15", "16" },
        Description = "Provides information about all Features.")]
    public class FeatureInformation : Inventory<FeatureDefinition>
    {
        public override void Visit(FeatureDefinition feature, NotificationCollection notifications)
        {
            // Columns match the values array below by index, so reordering or adding a column
            // means changing both arrays in step.
            var columns = new []
            {
                "Name",
                "Title",
                "Scope",
                "ID",
                "Description",
                "Hidden",
                "Solution"
            };

            var stringHidden = false;
            // Hidden reads True only when the attribute is present and true; an absent Hidden
            // attribute is reported as False.
            if (feature.HiddenSpecified && feature.Hidden.IsTrue())
            {
                stringHidden = true;
            }

            // Nullable text fields become empty strings. FeatureName and the parent package name
            // are used as they are.
            var values = new[]
            {
                feature.FeatureName,
                feature.LocalizedTitle.OrEmptyStringIfNull(),
                feature.Scope.ToString(),
                feature.Id.OrEmptyStringIfNull(),
                feature.LocalizedDescription.OrEmptyStringIfNull(),
                stringHidden.ToString(),
                feature.ParentPackage.PackageName
            };

            var message = string.Format(this.MessageTemplate(), feature.ReadableElementName);

            this.Notify(feature, columns, values, message, notifications);
        }
    }
}
