/*
 * Describes metric rules. Besides the common fields, MetricMetadataAttribute on a rule class
 * carries an aggregation, a short name and a unit. GetVisitorMetadata copies these into a
 * MetricMetadataInfo, and the MetricMetadata built from it exposes them read-only outside this
 * assembly and keeps them when cloned.
 */
using System;
using OBNOZO.Sdk.Attributes;
using OBNOZO.Sdk.Utilities;

namespace OBNOZO.Sdk
{
    /// <summary>
    /// Represents VisitorMetadata that are metric rules, which are rules computing things such as, counting components, counting lines of code etc.
    /// </summary>
    public class MetricMetadata : VisitorMetadata, ICloneable
    {
        public MetricMetadata(MetricMetadataInfo data)
            : base(data)
        {
            // The base constructor has already set DisplayName at this point, so it can serve as
            // the value handed to OrDefault for ShortName.
            ShortName = data.ShortName.OrDefault(DisplayName);
            Aggregation = data.Aggregation;
            Unit = data.Unit;
        }

        public MetricAggregation Aggregation { get; internal set; }
        public string ShortName { get; internal set; }
        public MetricUnit Unit { get; internal set; }

        public override object Clone()
        {
            // The base copy is cast back, and the three metric properties are assigned on it
            // explicitly so the clone carries them.
            MetricMetadata newCopy = (MetricMetadata)base.Clone();
            newCopy.Aggregation = Aggregation;
            newCopy.ShortName = ShortName;
            newCopy.Unit = Unit;

            return newCopy;
        }
    }

    public class MetricMetadataInfo : VisitorMetadataInfo
    {
        public MetricMetadataInfo(IVisitor visitor)
            : base(visitor)
        {
            // The object initializer in GetVisitorMetadata runs after this constructor and sets
            // Severity from the attribute's DefaultSeverity.
            Severity = Severity.Information;
        }


        public MetricAggregation Aggregation { get; set; }
        public string ShortName { get; set; }
        public MetricUnit Unit { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public class MetricMetadataAttribute : VisitorMetadataAttribute, IVisitorMetadataProvider
    {
        public MetricMetadataAttribute(Type group)
            : base(group)
        {
            DefaultSeverity = Severity.Information;
        }

        public MetricAggregation Aggregation { get; set; }
        public string ShortName { get; set; }
        public MetricUnit Unit { get; set; }

        public VisitorMetadata GetVisitorMetadata(IVisitor visitor)
        {
            // Unlike the inventory and rule attributes, this passes Remarks as set on the
            // attribute, with no TryGetResource lookup.
            return new MetricMetadata(new MetricMetadataInfo(visitor)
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
                Remarks = Remarks,
                Aggregation = Aggregation,
                ShortName = ShortName,
                Unit = Unit,
                SharePointVersion = SharePointVersion,
                UnlimitedNumberOfNotifications = UnlimitedNumberOfNotifications
            });
        }
    }
}
