/*
 * Holds the data for a settings export as a tree: the view model lists analyzers, each analyzer
 * lists categories, and each category lists visitors. Every level carries its own string-to-string
 * configuration map, and every level below the root carries a comment. Constructors create empty
 * lists and maps, so these start non-null. Titles, the child lists, the descriptions of analyzers,
 * categories and visitors, and visitor severity have public setters; all other values change only
 * through internal Set methods, so code outside this assembly can read them but not set them.
 */
namespace OBNOZO.Engine.ConfigurationCore
{
    using OBNOZO.Sdk.Reports;
    using System.Collections.Generic;

    /// <summary>
    /// One analyzer node: Categories and Configuration start empty, while Url, Author and Comment
    /// stay null until their internal setters run.
    /// </summary>
    public class SettingsExportAnalyzer
    {
        public SettingsExportAnalyzer()
        {
            Categories = new List<SettingsExportCategory>();
            // Configuration has no public setter, so the constructor uses SetConfiguration to give
            // it an empty map; outside this assembly the map can be filled but not replaced.
            SetConfiguration(new Dictionary<string, string>());
        }

        private string title;

        /// <summary>
        /// 
        /// </summary>
        public string Title
        {
            get { return this.title; }
            set { this.title = value; }
        }

        private string description;

        /// <summary>
        /// 
        /// </summary>
        public string Description
        {
            get { return this.description; }
            set { this.description = value; }
        }

        private List<SettingsExportCategory> categories;

        /// <summary>
        /// 
        /// </summary>
        public List<SettingsExportCategory> Categories
        {
            get { return this.categories; }
            // Replaces the whole list, so assigning null here makes Categories return null rather
            // than an empty list.
            set { this.categories = value; }
        }

        private string url;

        /// <summary>
        /// 
        /// </summary>
        public string Url
        {
            get { return this.url; }
        }

        internal void SetUrl(string value)
        {
            this.url = value;
        }

        private string author;

        /// <summary>
        /// 
        /// </summary>
        public string Author
        {
            get { return this.author; }
        }

        internal void SetAuthor(string value)
        {
            this.author = value;
        }

        /// <summary>
        /// SetConfiguration stores the given map itself rather than a copy, so later changes to
        /// that map show through Configuration.
        /// </summary>
        private Dictionary<string, string> configuration;

        /// <summary>
        /// 
        /// </summary>
        public Dictionary<string, string> Configuration
        {
            get { return this.configuration; }
        }

        internal void SetConfiguration(Dictionary<string, string> value)
        {
            this.configuration = value;
        }

        private string comment;

        /// <summary>
        /// 
        /// </summary>
        public string Comment
        {
            get { return this.comment; }
        }

        internal void SetComment(string value)
        {
            this.comment = value;
        }
    }

    /// <summary>
    /// One category node under an analyzer, holding the visitors that belong to it; Visitors and
    /// Configuration start empty and Comment starts null.
    /// </summary>
    public class SettingsExportCategory
    {
        public SettingsExportCategory()
        {
            Visitors = new List<SettingsExportVisitor>();
            SetConfiguration(new Dictionary<string, string>());
        }


        private string title;

        /// <summary>
        /// 
        /// </summary>
        public string Title
        {
            get { return this.title; }
            set { this.title = value; }
        }

        private string description;

        /// <summary>
        /// 
        /// </summary>
        public string Description
        {
            get { return this.description; }
            set { this.description = value; }
        }

        private List<SettingsExportVisitor> visitors;

        /// <summary>
        /// 
        /// </summary>
        public List<SettingsExportVisitor> Visitors
        {
            get { return this.visitors; }
            set { this.visitors = value; }
        }

        private Dictionary<string, string> configuration;

        /// <summary>
        /// 
        /// </summary>
        public Dictionary<string, string> Configuration
        {
            get { return this.configuration; }
        }

        internal void SetConfiguration(Dictionary<string, string> value)
        {
            this.configuration = value;
        }

        private string comment;

        /// <summary>
        /// 
        /// </summary>
        public string Comment
        {
            get { return this.comment; }
        }

        internal void SetComment(string value)
        {
            this.comment = value;
        }
    }

    /// <summary>
    /// Root of the export: report-wide values such as ColorMain, GeneratedAt, GeneratedWith, Format
    /// and IsTrialLicense are set only from inside this assembly, and Analyzers holds the tree
    /// below.
    /// </summary>
    public class SettingsExportViewModel
    {
        public SettingsExportViewModel()
        {
            Analyzers = new List<SettingsExportAnalyzer>();
            SetConfiguration(new Dictionary<string, string>());
        }

        private string title;

        /// <summary>
        /// 
        /// </summary>
        public string Title
        {
            get { return this.title; }
            set { this.title = value; }
        }

        private List<SettingsExportAnalyzer> analyzers;

        public List<SettingsExportAnalyzer> Analyzers
        {
            get
            {
                return this.analyzers;
            }
            set
            {
                this.analyzers = value;
            }
        }

        private string colorMain;

        public string ColorMain
        {
            get
            {
                return this.colorMain;
            }
        }

        internal void SetColorMain(string value)
        {
            this.colorMain = value;
        }

        private string generatedAt;

        public string GeneratedAt
        {
            get
            {
                return this.generatedAt;
            }
        }

        /// <summary>
        /// GeneratedAt is kept as text, so any date formatting must be done by the caller before
        /// this is called.
        /// </summary>
        internal void SetGeneratedAt(string value)
        {
            this.generatedAt = value;
        }

        private string description;

        public string Description
        {
            get
            {
                return this.description;
            }
        }

        internal void SetDescription(string value)
        {
            this.description = value;
        }

        private string generatedWith;

        public string GeneratedWith
        {
            get
            {
                return this.generatedWith;
            }
        }

        internal void SetGeneratedWith(string value)
        {
            this.generatedWith = value;
        }

        /// <summary>
        /// Defaults to false until SetIsTrialLicense is called.
        /// </summary>
        private bool isTrialLicense;

        public bool IsTrialLicense
        {
            get
            {
                return this.isTrialLicense;
            }
        }

        internal void SetIsTrialLicense(bool value)
        {
            this.isTrialLicense = value;
        }

        private string shareCopWebpage;

        public string ShareCopWebpage
        {
            get
            {
                return this.shareCopWebpage;
            }
        }

        internal void SetShareCopWebpage(string value)
        {
            this.shareCopWebpage = value;
        }

        private string format;

        public string Format
        {
            get
            {
                return this.format;
            }
        }

        internal void SetFormat(string value)
        {
            this.format = value;
        }

        private Dictionary<string, string> configuration;

        /// <summary>
        /// 
        /// </summary>
        public Dictionary<string, string> Configuration
        {
            get { return this.configuration; }
        }

        internal void SetConfiguration(Dictionary<string, string> value)
        {
            this.configuration = value;
        }
    }

    /// <summary>
    /// Leaf node for a single check, identified by CheckId; along with its texts it has a Links map
    /// that, like Configuration, starts empty.
    /// </summary>
    public class SettingsExportVisitor
    {
        public SettingsExportVisitor()
        {
            SetConfiguration(new Dictionary<string, string>());
            SetLinks(new Dictionary<string, string>());
        }

        private string title;

        /// <summary>
        /// 
        /// </summary>
        public string Title
        {
            get { return this.title; }
            set { this.title = value; }
        }

        private string description;

        /// <summary>
        /// 
        /// </summary>
        public string Description
        {
            get { return this.description; }
            set { this.description = value; }
        }

        private string checkId;

        /// <summary>
        /// 
        /// </summary>
        public string CheckId
        {
            get { return this.checkId; }
        }

        internal void SetCheckId(string value)
        {
            this.checkId = value;
        }

        /// <summary>
        /// Starts as the empty string rather than null, so Severity returns empty text when it was
        /// never set.
        /// </summary>
        private string severity = string.Empty;

        /// <summary>
        /// 
        /// </summary>
        public string Severity
        {
            get
            {
                // Only these two exact, case-sensitive strings are shortened, to Info and Error;
                // any other value, for example System.Diagnostics.EventLogEntryType.Warning, is
                // returned unchanged.
                if (severity == "System.Diagnostics.EventLogEntryType.Information") return "Info";
                else if (severity == "System.Diagnostics.EventLogEntryType.Error") return "Error";
                else return this.severity;
            }
            // Stores the raw text; the mapping happens on every read, so the field always keeps
            // the original value.
            set { this.severity = value; }
        }

        private string help;

        /// <summary>
        /// 
        /// </summary>
        public string Help
        {
            get { return this.help; }
        }

        internal void SetHelp(string value)
        {
            this.help = value;
        }

        private string remarks;

        /// <summary>
        /// 
        /// </summary>
        public string Remarks
        {
            get { return this.remarks; }
        }

        internal void SetRemarks(string value)
        {
            this.remarks = value;
        }

        private string resolution;

        /// <summary>
        /// 
        /// </summary>
        public string Resolution
        {
            get { return this.resolution; }
        }

        internal void SetResolution(string value)
        {
            this.resolution = value;
        }

        private Dictionary<string, string> configuration;

        /// <summary>
        /// 
        /// </summary>
        public Dictionary<string, string> Configuration
        {
            get { return this.configuration; }
        }

        internal void SetConfiguration(Dictionary<string, string> value)
        {
            this.configuration = value;
        }

        private string comment;

        /// <summary>
        /// 
        /// </summary>
        public string Comment
        {
            get { return this.comment; }
        }

        internal void SetComment(string value)
        {
            this.comment = value;
        }

        private Dictionary<string, string> links;

        /// <summary>
        /// 
        /// </summary>
        public Dictionary<string, string> Links
        {
            get { return this.links; }
        }

        /// <summary>
        /// With no public setter for Links, code outside this assembly can add entries to the map
        /// but cannot swap it for another one.
        /// </summary>
        internal void SetLinks(Dictionary<string, string> value)
        {
            this.links = value;
        }

        /// <summary>
        /// Computed on every read from Remarks through ReportHelper.MakeHTMLReady; nothing is
        /// cached, so a later SetRemarks changes the result.
        /// </summary>
        public string HtmlRemarks
        {
            get
            {
                return ReportHelper.MakeHTMLReady(this.Remarks);
            }
        }

        /// <summary>
        /// Works the same way as HtmlRemarks, but from Resolution, so it follows SetResolution.
        /// </summary>
        public string HtmlResolution
        {
            get
            {
                return ReportHelper.MakeHTMLReady(this.Resolution);
            }
        }
    }
}
