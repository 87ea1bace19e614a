/*
 * Describes ordinary rules. RuleMetadataAttribute supplies the common fields plus a resolution
 * text, and GetVisitorMetadata packs them into a RuleMetadataInfo. RuleMetadata keeps the
 * resolution alongside the base metadata and copies it when cloned.
 */
using System;
using System.IO;
using System.Reflection;
using OBNOZO.Sdk.Attributes;
using OBNOZO.Sdk.Utilities;

namespace OBNOZO.Sdk
{
    /// <summary>
    /// Represents VisitorMetadata that are rules, which are attributes in a source code apportioning positive or negative points to evaluate its quality.
    /// </summary>
    public class RuleMetadata : VisitorMetadata
    {
        public RuleMetadata(RuleMetadataInfo data)
            : base(data)
        {
            Resolution = data.Resolution.OrEmptyStringIfNull();
        }

        public string Resolution { get; internal set; }

        public override object Clone()
        {
            RuleMetadata newCopy = (RuleMetadata)base.Clone();
            newCopy.Resolution = Resolution;

            return newCopy;
        }
    }

    public class RuleMetadataInfo : VisitorMetadataInfo
    {
        public RuleMetadataInfo(IVisitor visitor)
            : base(visitor)
        {
        }

        public string Resolution { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public class RuleMetadataAttribute : VisitorMetadataAttribute, IVisitorMetadataProvider
    {
        /// <summary>
        /// Unlike the metric and inventory attributes, this sets no DefaultSeverity, so rules start
        /// with whatever default the base attribute gives.
        /// </summary>
        public RuleMetadataAttribute(Type group) : base(group)
        {
        }

        private string resolutionFromSetter;
        public string Resolution
        {
            get
            {
                // A value of the form res:name names an embedded resource. For example,
                // res:Texts.Fix.txt looks up the resource Texts.Fix.txt in the assembly of the
                // type returned by VisitorGroup.GetType().
                if (!String.IsNullOrEmpty(resolutionFromSetter) && resolutionFromSetter.StartsWith("res:"))
                {
                    var filename = resolutionFromSetter.Substring(4);

                    var assembly = this.VisitorGroup.GetType().Assembly;
                    
                    using (var stream = assembly.GetManifestResourceStream(filename))
                    {
                        if (stream != null)
                        {
                            using (var reader = new StreamReader(stream))
                            {
                                // The resource text replaces the stored value, so later reads
                                // return it directly without touching the assembly. If no stream
                                // is found, the res: string is kept, returned as it is, and looked
                                // up again on the next read.
                                resolutionFromSetter = reader.ReadToEnd();
                            }
                        }
                    }
                }

                return resolutionFromSetter;
            }

            set
            {
                resolutionFromSetter = value; 
            }
        }

        public VisitorMetadata GetVisitorMetadata(IVisitor visitor)
        {
            // Reading Resolution here triggers the resource load above. Remarks and Resolution
            // then both go through TryGetResource with the rule's CheckId, with the attribute
            // value as the last argument.
            return new RuleMetadata(new RuleMetadataInfo(visitor)
            {
                CheckId = CheckId,
                DisplayName = DisplayName,
                Remarks = this.TryGetResource("Remarks", visitor, CheckId, Remarks),
                Description = Description,
                Help = Help,
                ExternalLinks = GetExternalLinks(),
                ConfigValues = GetConfigValues(),
                VisitorGroup = VisitorGroup,
                Severity = DefaultSeverity,
                Message = Message,
                Resolution = this.TryGetResource("Resolution", visitor, CheckId, Resolution),
                SharePointVersion = SharePointVersion,
                UnlimitedNumberOfNotifications = UnlimitedNumberOfNotifications
            });
        }

    }
}
