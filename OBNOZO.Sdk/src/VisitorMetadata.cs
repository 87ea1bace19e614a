/*
 * Small data holders for links, endpoints and configuration values, plus VisitorMetadata, the
 * per-rule description that every notification carries. VisitorMetadata is filled once from a
 * VisitorMetadataInfo, turning null strings into empty ones and supplying defaults. It keeps both
 * the current Severity and the DefaultSeverity, so an override can later be reset. Search gives
 * case-insensitive filtering over the descriptive fields. Clone lets a caller change the severity
 * of one finding without altering the shared instance.
 */
using System;
using System.ComponentModel;
using System.Linq;
using OBNOZO.Sdk.Utilities;
using OBNOZO.Sdk.Visitor;

namespace OBNOZO.Sdk
{
    public class ExternalLink
    {
        public string Url { get; set; }


        public string Title { get; set; }
    }

    public class RemoteEndpoint
    {
        public string Url { get; set; }
    }

    public class StartPage
    {
        public string Url { get; set; }
    }

    public class ConfigValue
    {
        public string Name { get; set; }


        public string Description { get; set; }
    }

    public class VisitorMetadata : ICloneable
    {
        public VisitorMetadata(VisitorMetadataInfo data)
        {
            Contract.RequiresArgumentNonNull(() => data, data);
            CheckId = data.CheckId.OrTempIdIfNullOrEmpty();
            DisplayName = data.DisplayName.OrEmptyStringIfNull();
            Message = data.Message.OrEmptyStringIfNull();
            Help = data.Help.OrEmptyStringIfNull();
            Remarks = data.Remarks.OrEmptyStringIfNull();
            Description = data.Description.OrEmptyStringIfNull();
            SchemaUrl = data.SchemaUrl;
            ExternalLinks = data.ExternalLinks;
            ConfigValues = data.ConfigValues;
            // Because of this fallback, VisitorGroup is never null after this constructor.
            VisitorGroup = data.VisitorGroup ?? new EmptyVisitorGroup();
            VisitorTargetType = data.VisitorTargetType.OrEmptyStringIfNull();

            // Both severities start equal; DefaultSeverity is what the string overload of
            // OverrideSeverity returns to.
            Severity = data.Severity;
            DefaultSeverity = data.Severity;
            // A null or zero-length array means the rule applies to all four listed versions, so
            // new string[0] becomes {"12","14","15","16"}.
            SharePointVersion = data.SharePointVersion != null && data.SharePointVersion.Length > 0 ? data.SharePointVersion : new string[] { AllVersions.v12, AllVersions.v14, AllVersions.v15, AllVersions.v16 };
            Name = data.Name.OrEmptyStringIfNull();
            FullName = data.FullName.OrEmptyStringIfNull();
            UnlimitedNumberOfNotifications = data.UnlimitedNumberOfNotifications;
        }

        public VisitorMetadata(IVisitor visitor) : this(new VisitorMetadataInfo(visitor)) { }


        /// <summary>
        /// The query is lowered once and each non-empty field is compared by substring. A null
        /// query throws at ToLower. An empty query matches every rule, since the DefaultSeverity
        /// text always contains "". The group is matched by its type name, and versions are matched
        /// as one joined string, so "14, 15" matches {"12","14","15","16"}.
        /// </summary>
        public bool Search(string text)
        {
            text = text.ToLower();
            if ((!string.IsNullOrEmpty(CheckId) && CheckId.ToLower().Contains(text)) ||
             (!string.IsNullOrEmpty(Name) && Name.ToLower().Contains(text)) ||
             (!string.IsNullOrEmpty(DisplayName) && DisplayName.ToLower().Contains(text)) ||
             (!string.IsNullOrEmpty(Description) && Description.ToLower().Contains(text)) ||
             (!string.IsNullOrEmpty(Message) && Message.ToLower().Contains(text)) ||
                (VisitorGroup != null && VisitorGroup.GetType().Name.ToLower().Contains(text)) ||
                (!string.IsNullOrEmpty(VisitorTargetType) && VisitorTargetType.ToLower().Contains(text)) ||
                (DefaultSeverity.ToString().ToLower().Contains(text)) ||
                (SharePointVersion != null && string.Join(", ", SharePointVersion).ToLower().Contains(text)) ||
                (!string.IsNullOrEmpty(Remarks) && Remarks.ToLower().Contains(text)) ||
                (!string.IsNullOrEmpty(SchemaUrl) && SchemaUrl.ToLower().Contains(text)) ||
                (!string.IsNullOrEmpty(Help) && Help.ToLower().Contains(text)))
            {
                return true;
            }
            return false;
        }

        public bool UnlimitedNumberOfNotifications { get; set; }

        public string CheckId { get; internal set; }

        public string Description { get; internal set; }

        public string DisplayName { get; internal set; }

        public string Message { get; internal set; }

        public string SchemaUrl { get; set; }

        public ExternalLink[] ExternalLinks { get; set; }

        public ConfigValue[] ConfigValues { get; set; }

        public string Name { get; internal set; }

        public string FullName { get; internal set; }
        
        public string ConfigurationCommentVisitor { get; internal set; }

        public string ConfigurationCommentVisitorGroup { get; internal set; }

        public string ConfigurationCommentAnalyzer { get; internal set; }

        public string Help { get; internal set; }

        public string Remarks { get; internal set; }

        public IVisitorGroup VisitorGroup { get; internal set; }

        public string VisitorTargetType { get; internal set; }

        public Severity Severity { get; internal set; }

        public Severity DefaultSeverity { get; internal set; }

        public string[] SharePointVersion { get; internal set; }


        /// <summary>
        /// Changes only the current severity; DefaultSeverity stays as constructed.
        /// </summary>
        public void OverrideSeverity(Severity serverity)
        {
            Severity = serverity;
        }

        /// <summary>
        /// Matching ignores case but needs the exact names without spaces: "Warning" gives Warning,
        /// while "critical error", "fatal", null or empty all fall back to DefaultSeverity.
        /// </summary>
        public void OverrideSeverity(string severity)
        {
            if (severity == null || String.IsNullOrEmpty(severity)) {
                this.Severity = DefaultSeverity;
                return; 
            }

            var castSeverity = severity.ToLower();
            switch (castSeverity)
            {
                case "criticalerror": this.Severity = Severity.CriticalError; break;
                case "error": this.Severity = Severity.Error; break;
                case "criticalwarning": this.Severity = Severity.CriticalWarning; break;
                case "warning": this.Severity = Severity.Warning; break;
                case "information": this.Severity = Severity.Information; break;
                default: this.Severity = DefaultSeverity; break;
            }
        }

        /// <summary>
        /// A shallow copy, so reference members such as ExternalLinks, ConfigValues and
        /// VisitorGroup are shared with the source.
        /// </summary>
        public virtual object Clone()
        {
            return MemberwiseClone();
        }
    }
}
