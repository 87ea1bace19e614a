/*
 * Builds metadata for inventory rules. A class marked with InventoryMetadataAttribute gets an
 * InventoryMetadataInfo from GetVisitorMetadata, filled from the attribute's properties and then
 * wrapped in an InventoryMetadata. Inventory rules default to Information severity on both the
 * attribute and the info.
 */
using System;
using OBNOZO.Sdk.Attributes;
using OBNOZO.Sdk.Utilities;

namespace OBNOZO.Sdk
{
    /// <summary>
    /// Represents VisitorMetadata that are inventory rules, which describe inventories of a SharePoint solution.
    /// </summary>
    public class InventoryMetadata : VisitorMetadata
    {
        public InventoryMetadata(InventoryMetadataInfo data)
            : base(data)
        {
        }
    }

    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public class InventoryMetadataAttribute : VisitorMetadataAttribute, IVisitorMetadataProvider
    {
        public InventoryMetadataAttribute(Type group)
            : base(group)
        {
            // Inventory rules start at Information. A rule class can still set DefaultSeverity on
            // the attribute, and that value is the one that reaches the metadata.
            DefaultSeverity = Severity.Information;
        }

        public VisitorMetadata GetVisitorMetadata(IVisitor visitor)
        {
            // Remarks is looked up through TryGetResource with the rule's CheckId, and the
            // attribute's own Remarks is passed as the last argument. Every other value is copied
            // from the attribute as it is.
            return new InventoryMetadata(new InventoryMetadataInfo(visitor)
            {
                CheckId = CheckId,
                DisplayName = DisplayName,
                Description = Description,
                Help = Help,
                Message = Message,
                ExternalLinks = GetExternalLinks(),
                ConfigValues = GetConfigValues(),
                VisitorGroup = VisitorGroup,
                Severity = DefaultSeverity,
                Remarks = this.TryGetResource("Remarks", visitor, CheckId, Remarks),
                SharePointVersion = SharePointVersion,
                UnlimitedNumberOfNotifications = UnlimitedNumberOfNotifications
            });
        }
    }

    public class InventoryMetadataInfo : VisitorMetadataInfo
    {
        public InventoryMetadataInfo(IVisitor visitor)
            : base(visitor)
        {
            // The object initializer in GetVisitorMetadata runs after this constructor, so this
            // Information default is replaced there by the attribute's DefaultSeverity.
            Severity = Severity.Information;
        }
    }
}
