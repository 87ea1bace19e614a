/*
 * Builds the values an HTML report view reads, either for a whole report or for one section of it,
 * depending on which constructor runs. Both constructors copy the title, description, analysis
 * type, filters and grid mode from their source, and keep the generated report so later properties
 * can reach its sections. Colours, icons and banners are chosen from the stored analysis type, and
 * ResourceManager returns the images as inline data URIs. ReportSections walks the generated
 * report's sections, keeps those whose metadata attribute marks them as headers, and builds for
 * each a header with its title, ID, colour and an icon read from the section's own assembly.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Reports;
using OBNOZO.Reports.Engine.Resources;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Script.Serialization;

namespace OBNOZO.Reports.Engine
{
    /// <summary>
    /// The base viewmodel class for OBNOZO views.
    /// </summary>
    public abstract class ReportViewModel : BaseReportViewModel
    {
        /// <summary>
        /// Only the section constructor sets this field; after the whole-report constructor it
        /// stays null, so GetReportSection returns null for whole-report views.
        /// </summary>
        private IReportSection _parentReportSection;
        private IReportToGenerate _parentGeneratedReport;
        private string[] _notificationFilter;
        private string[] _exclusionNotificationFilter;
        private bool _showMinimalGrids;
        private AnalysisType _AnalysisType;
        private string _sectionId;
        private string _title;
        private string _description;
        private int _sectionIndex;

        /// <summary>
        /// Creates a new instance of ReportViewModel;
        /// </summary>
        /// <param name="parentReport"></param>
        /// <param name="parentGeneratedReport"></param>
        public ReportViewModel(IReport parentReport, IReportToGenerate parentGeneratedReport)
        {
            Title = parentReport.GetTitle();
            Description = parentReport.GetDescription ();
            AnalysisType = parentReport.GetAnalysisType ();
            SetGeneratedReport(parentGeneratedReport);
            // A whole report has no single section, so SectionID is empty here; the section
            // constructor takes the ID from the section instead.
            SectionID = string.Empty;
            NotificationFilter = parentReport.NotificationFilter;
            ExclusionNotificationFilter = parentReport.ExclusionNotificationFilter;
            ShowMinimalGrids = parentReport.ShowMinimalGrids;
        }


        /// <summary>
        /// Creates a new instance of ReportViewModel;
        /// </summary>
        /// <param name="parentReportSection"></param>
        /// <param name="parentGeneratedReport"></param>
        /// <remarks>Use this constructor if you want to generate a specific section of a report!.</remarks>
        public ReportViewModel(IReportSection parentReportSection, IReportToGenerate parentGeneratedReport)
        {
            SetReportSection(parentReportSection);
            Title = parentReportSection.GetTitle();
            Description = parentReportSection.GetDescription();
            AnalysisType = parentReportSection.GetAnalysisType();
            SetGeneratedReport(parentGeneratedReport);
            SectionID = parentReportSection.GetID();
            NotificationFilter = parentReportSection.NotificationFilter;
            ExclusionNotificationFilter = parentReportSection.ExclusionNotificationFilter;
            ShowMinimalGrids = parentReportSection.ShowMinimalGrids;
        }


        internal IReportSection GetReportSection()
        {
            return _parentReportSection;
        }

        private void SetReportSection(IReportSection value)
        {
            _parentReportSection = value;
        }

        internal IReportToGenerate GetGeneratedReport()
        {
            return _parentGeneratedReport;
        }

        private void SetGeneratedReport(IReportToGenerate value)
        {
            _parentGeneratedReport = value;
        }

        public string[] NotificationFilter
        {
            get { return _notificationFilter; }
            set { _notificationFilter = value; }
        }

        public string[] ExclusionNotificationFilter
        {
            get { return _exclusionNotificationFilter; }
            set { _exclusionNotificationFilter = value; }
        }


        public bool ShowMinimalGrids
        {
            get { return _showMinimalGrids; }
            set { _showMinimalGrids = value; }
        }

        public AnalysisType AnalysisType
        {
            get { return _AnalysisType; }
            set { _AnalysisType = value; }
        }

        public string SectionID
        {
            get { return _sectionId; }
            set { _sectionId = value; }
        }

#pragma warning disable 1591 // Missing XML comment for publicly visible type or member      
            // base properties ============================================================================
        public string KendoScripts
        {
            get 
            {
                // jQuery is placed before the Kendo script, with a newline between them, because
                // Kendo expects jQuery to be loaded first; only the Kendo text passes through
                // NormalizeScriptText, and jQuery is used as stored.
                return KendoResources.jquery_min +Environment.NewLine + NormalizeScriptText (KendoResources.kendo_custom_min );
            }
        }

        /// <summary>
        /// Quick fix for kendo' broken javascript file
        /// </summary>
        internal  string NormalizeScriptText (string code){
           // Every occurrence of the exact text !p[h][0] becomes !p[h]; this is plain,
           // case-sensitive substring replacement, so any other spacing or spelling is left as it
           // is.
           code= code.Replace("!p[h][0]", "!p[h]");
           return code;
        }

        public bool IsBeta {
            // This property is not virtual and always returns false, so derived views cannot
            // change it.
            get { return false; }
        }

        public string KendoStyles
        {
            get 
            {
                // The style sheets are joined in a fixed order, and later CSS rules win over
                // earlier ones of equal specificity, so reordering this list can change how the
                // report looks.
                return KendoResources.kendo_base + Environment.NewLine +
                    KendoResources.kendo_common_min + Environment.NewLine +
                    KendoResources.kendo_metro_min + Environment.NewLine +
                    KendoResources.kendo_dataviz_min + Environment.NewLine +
                    KendoResources.kendo_dataviz_metro_min;
            }
        }

        public override string ColorMain
        {
            // The colour is looked up in ColorPalette on every read, so it follows AnalysisType
            // even if that property is set after construction.
            get { return ColorPalette.GetBaseColor (AnalysisType);  }
        }

        public string Colors
        {
            get
            {
                // These twelve colour strings come back in this order as a JSON array of strings,
                // for example ["rgb(240, 51, 35)", "rgb(248, 105, 57)", ...].
                var values = new List<string>() { "rgb(240, 51, 35)", "rgb(248, 105, 57)", "rgb(184, 36, 134)",
                                                   "rgb(2, 119, 189)", "rgb(44, 150, 227)", "rgb(114, 199, 247)",
                                                   "rgb(5, 104, 99)", "rgb(38, 151, 144 )", "rgb(153, 225, 222)",
                                                    "rgb(240, 172, 0)", "rgb(253, 207, 0)",  "rgb(253, 238, 0)" };
                                                    
                    return ToJSON(values);
            }
        }

        public string ToJSON(object obj)
        {
            // The length limit is raised to int.MaxValue so that large objects serialize instead
            // of exceeding the serializer's default limit and throwing.
            var serializer = new JavaScriptSerializer
            {
                MaxJsonLength = int.MaxValue
            };

            return serializer.Serialize (obj );
        }

        public string ColorMainLight
        {
            get
            {
                // Any analysis type not listed below falls back to the grey #999.
                switch (AnalysisType)
                {
                    case AnalysisType.CodeCheck:
                        return "#ff7f6c";
                    case AnalysisType.Metrics:
                        return "#53ccff";
                    case AnalysisType.Depend:
                        return "#ff9d17";
                    case AnalysisType.Inventory:
                        return "#46ddd5";
                    default :
                        return "#999";
                }

            }
        }

        public string GetIconForSeverity(Severity severity)
        {
            // Each call builds a fresh data URI from the bitmap, and any severity value not
            // matched below gets the info icon.
            switch (severity)
            {

                case Severity.Critical:
                    return ResourceManager.GetImageFor(ImageResources.criticalerror);
                case Severity.Error:
                    return ResourceManager.GetImageFor(ImageResources.error);
                case Severity.CriticalWarning:
                    return ResourceManager.GetImageFor(ImageResources.criticalwarning);
                case Severity.MinorWarning:
                    return ResourceManager.GetImageFor(ImageResources.warning);
                default:
                    return ResourceManager.GetImageFor(ImageResources.info);
            }
        }


     
        public string ReportIcon
        {
            get 
            { 
                // CodeCheck and the default case both return the report_spcop icon, so an unlisted
                // analysis type looks like a code-check report.
                switch (AnalysisType)
                {
                    case Sdk.Reports.AnalysisType.CodeCheck:
                        return ResourceManager.GetImageFor(ImageResources.report_spcop);
                    case Sdk.Reports.AnalysisType.Metrics:
                        return ResourceManager.GetImageFor(ImageResources.report_spmetric);
                    case Sdk.Reports.AnalysisType.Depend:
                        return ResourceManager.GetImageFor(ImageResources.report_spdepend);
                    case Sdk.Reports.AnalysisType.Inventory:
                        return ResourceManager.GetImageFor(ImageResources.report_spinventory);
                    default:
                        return ResourceManager.GetImageFor(ImageResources.report_spcop);
                }
            
            }
        }

        public virtual string ReportFilterAsJSON
        {
            get 
            {
                // An empty list serializes to [], so this base view reports no filters; the
                // property is virtual, so a derived view can supply its own.
                var v = new List<ReportFilter>();
                return ToJSON(v);
            }
        }

        public string BannerImage
        {
            get
            {
                // Analysis types not listed get the general OBNOZOBanner_PNG banner instead of one
                // of the four specific ones.
                switch (AnalysisType)
                {
                    case Sdk.Reports.AnalysisType.CodeCheck:
                        return ResourceManager.GetImageFor(ImageResources.SPCopBanner_PNG);
                    case Sdk.Reports.AnalysisType.Metrics:
                        return ResourceManager.GetImageFor(ImageResources.SPMetricBanner_PNG);
                    case Sdk.Reports.AnalysisType.Depend:
                        return ResourceManager.GetImageFor(ImageResources.SPDependBanner_PNG);
                    case Sdk.Reports.AnalysisType.Inventory:
                        return ResourceManager.GetImageFor(ImageResources.SPInventoryBanner_PNG);
                    default:
                        return ResourceManager.GetImageFor(ImageResources.OBNOZOBanner_PNG);
                }

            }
        }

        public string ReportType
        {
            get
            {
                // This returns the runtime class name of the generated report's Report object, not
                // a stored title, so renaming that class changes the value.
                return GetGeneratedReport().Report.GetType().Name;
            }
        }
        
        public virtual string Title
        {
            get { return _title; }
            private set { _title = value; }
        }

        public virtual string Description
        {
            get { return _description; }
            private set { _description = value; }
        }

        public override string SectionHeaderInfo
        {
            // This override always returns an empty string.
            get { return string.Empty; }
        }

        /// <summary>
        /// These virtual defaults return empty text or false, so this base view supplies no
        /// generation time, key or licence details of its own.
        /// </summary>
        public virtual string GeneratedAt { get { return string.Empty; } }

        public virtual string GeneratedAtFormattedShort { get { return string.Empty; } }

        public virtual string Key { get { return string.Empty; } }


        public virtual bool IsTrialLicense { get { return false; } }

        public virtual bool IsFreeVersion { get { return false; } }

        public virtual bool IsLicenseFreeAndUnsupportedAnalysisType { get { return false; } }

        public virtual string LicenseIsFreeVersionReason { get { return string.Empty; } }

        public virtual string ShareCopWebpage { get { return string.Empty; } }

        public virtual string GeneratedWith { get { return string.Empty; } }

        public virtual string LicensedForEmail { get { return string.Empty; } }

        public virtual string HTMLSafeLicense { get { return string.Empty; } }

        /// <summary>
        /// The result is a lazy LINQ query, so every enumeration repeats the attribute check and
        /// rereads each header's icon from its assembly, and a caller that loops over it twice does
        /// that work twice.
        /// </summary>
        public IEnumerable<SectionHeader> ReportSections
        {
            get
            {

                // The generated report and its Sections must both be non-null; otherwise an empty
                // list is returned instead of throwing.
                if (GetGeneratedReport() != null && GetGeneratedReport().Sections != null)
                {
                    // the report section
                    return GetGeneratedReport().Sections.Where(f=> IsSectionHeader(f)) .Select (f=>GetSectionHeader (f));
                }
                return new List<SectionHeader> () ;
            }
        }

        private string GetIcon(IReportSection section)
        {


            // Icons are looked up in the assembly that defines the section's runtime type, not in
            // this engine's assembly.
            System.Reflection.Assembly asm = section.GetType().Assembly;
            var resourceName = section.GetType().Name  + ".png";
            foreach (String res in asm.GetManifestResourceNames())
            {
                // Matching is by case-insensitive suffix and the first hit wins: for a section
                // type named FooSection, a resource Reports.Icons.FooSection.png matches, but so
                // would Reports.BarFooSection.png.
                if (res.EndsWith(resourceName, StringComparison.InvariantCultureIgnoreCase))
                {
                    using (System.IO.Stream stream = asm.GetManifestResourceStream(res))
                    {
                        // The buffer is sized from the stream's full length and handed to
                        // GetImageForByteArray, which encodes it as a PNG data URI.
                        var data = new byte[stream.Length];
                        stream.Read(data, 0, data.Length);
                        return ResourceManager.GetImageForByteArray(data);
                    }
                }
            }

            // A section with no matching embedded PNG falls back to the report_spdepend icon.
            return ResourceManager.GetImageFor(ImageResources.report_spdepend);
        }


        private bool IsSectionHeader(IReportSection section)
        {
            // Because inherit is false, an attribute declared only on a base class of the section
            // type is not found, and that section is treated as a non-header.
            var attr = (ReportSectionMetadataAttribute)section.GetType().GetCustomAttributes(typeof(ReportSectionMetadataAttribute), false).FirstOrDefault();
            if (attr != null)
            {
                return attr.IsSectionHeader;
            }
            return false;
        }

        /// <summary>
        /// The value is kept in a plain field that neither constructor sets, so it stays 0 until a
        /// caller assigns it.
        /// </summary>
        public override int SectionIndex
        {
            get
            {
                return _sectionIndex;
            }
            set
            {
                _sectionIndex = value;
            }
        }

        private SectionHeader GetSectionHeader(IReportSection section)
        {
            // The colour comes from each section's own analysis type, so a header's colour can
            // differ from the view's ColorMain.
            return new SectionHeader()
            {
                Name = section.GetTitle(),
                ID = section.GetID(),
                Color = ColorPalette.GetBaseColor(section.GetAnalysisType ()),
                Image = GetIcon(section),
            };
        }
    }
}
