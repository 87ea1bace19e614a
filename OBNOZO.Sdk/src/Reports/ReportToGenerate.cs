/*
 * Pairs a report instance with the analysis type and sections chosen for one output run, plus an
 * arbitrary model object. Names, file prefix and format support come from the report class's
 * ReportMetadataAttribute, and view model creation is handed back to the report with this object
 * passed along so the report can read those choices.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace OBNOZO.Sdk.Reports
{
    public class ReportToGenerate : IReportToGenerate
    {
        public ReportToGenerate(IReport report, AnalysisType analysisType)
        {
            this.Report = report;
            this.AnalysisType = analysisType;
            // Sections start as an empty list, never null.
            this.Sections = new List<IReportSection>();
        }

        public List<IReportSection> Sections { get; set; }

        public AnalysisType AnalysisType { get; set; }
        
        public IReport Report { get; set; }
        
        public object Model { get; set; }

        public string ReportFilenamePrefix
        {
            get
            {
                //try to figure out the report filename prefix from the report metadata if any
                ReportMetadataAttribute reportMetadata = this.GetAttrib();
                // A prefix declared in the metadata wins; otherwise the name of this object's
                // AnalysisType is used, so one report run under two analysis types gets two
                // different prefixes.
                if (reportMetadata != null && !String.IsNullOrEmpty(reportMetadata.ReportFilenamePrefix))
                    return reportMetadata.ReportFilenamePrefix;                

                //if no custom output file name prefix was specified, return AnalysisType, which is reasonable for reports with metadata
                return this.AnalysisType.ToString();
            }
        }

        public string DisplayName
        {
            get
            {
                ReportMetadataAttribute reportMetadata = this.GetAttrib();
                if(reportMetadata != null)
                    return reportMetadata.DisplayName;
                return "";
            }
        }

        public string Description
        {
            get
            {                
                ReportMetadataAttribute reportMetadata = this.GetAttrib();
                if (reportMetadata != null)
                   return reportMetadata.Description;
                return "";
            }
        }
        
        /// <summary>
        /// Null when Report is null or its class lacks the attribute; callers treat both cases
        /// alike.
        /// </summary>
        private ReportMetadataAttribute GetAttrib()
        {
            if (this.Report != null)
            {
                ReportMetadataAttribute reportMetadata = this.Report.GetType().GetCustomAttributes(typeof(ReportMetadataAttribute), false).FirstOrDefault() as ReportMetadataAttribute;
                if (reportMetadata != null)
                    return reportMetadata;
            }
            return null;
        }

        public bool SupportsOutputFormat(ReportOutputFormat type)
        {
            ReportMetadataAttribute reportMetadata = this.GetAttrib();
            // HasFlag is true only when every bit of the argument is set, so a combined value
            // needs all its formats supported; a report without metadata supports no format.
            if (reportMetadata != null && reportMetadata.SupportedOutputFormats.HasFlag(type))
                return true;
            return false;
        }

        public IReportViewModel GetReportViewModel(object model, ReportOutputFormat outputFormat)
        {
            // Report must be set; the call goes through it and passes this instance as the context
            // for the view model.
            return this.Report.GetReportViewModel(model, this, outputFormat);
        }

        public IReportViewModel GetReportSectionViewModel(Object result, IReportSection reportSection)
        {
            return this.Report.GetReportSectionViewModel(result, this, reportSection);
        }

        /// <summary>
        /// Independently settable; it is not derived from ReportFilenamePrefix.
        /// </summary>
        public string OutputFileNamePrefix { get; set; }
    }
}
