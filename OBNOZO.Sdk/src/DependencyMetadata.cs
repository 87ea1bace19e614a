/*
 * Builds metadata for dependency visitors, the same way InventoryMetadata does for inventories: a
 * class marked with DependencyMetadataAttribute gets a DependencyMetadataInfo filled from the
 * attribute and wrapped in a DependencyMetadata. Dependencies report at Information severity.
 */
using System;

namespace OBNOZO.Sdk
{
    /// <summary>
    /// Represents VisitorMetadata of dependency visitors, which describe dependencies between the elements of a SharePoint solution.
    /// </summary>
    public class DependencyMetadata : VisitorMetadata
    {
        public DependencyMetadata(DependencyMetadataInfo data)
            : base(data)
        {
        }
    }

    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public class DependencyMetadataAttribute : VisitorMetadataAttribute, IVisitorMetadataProvider
    {
        public DependencyMetadataAttribute(Type group)
            : base(group)
        {
            DefaultSeverity = Severity.Information;
        }

        public VisitorMetadata GetVisitorMetadata(IVisitor visitor)
        {
            return new DependencyMetadata(new DependencyMetadataInfo(visitor)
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

    public class DependencyMetadataInfo : VisitorMetadataInfo
    {
        public DependencyMetadataInfo(IVisitor visitor)
            : base(visitor)
        {
            Severity = Severity.Information;
        }
    }
}
