/*
 * Holds caller-supplied rules, model loaders, reports and report sections, and hands all four to
 * AnalysisFactory.CreateCustom when the AnalyzerContainer base asks for a runner.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Reports;

namespace OBNOZO.Engine
{
    public class TestAnalyzer : AnalyzerContainer
    {
        #region Constructors

        /// <summary>
        /// Adds custom rules, model loaders, reports and report sections
        /// </summary>
        public TestAnalyzer(IVisitor[] visitors, IModelLoader[] modelLoaders, IReport[] reports, IReportSection[] reportSections)
        {
            // The arrays are stored as given, without copies or null checks, and the public
            // setters let callers replace them after construction.
            this.Visitors = visitors;
            this.ModelLoaders = modelLoaders;
            this.Reports = reports;
            this.ReportSections = reportSections;
        }
        #endregion

        #region Targets

        /// <summary>
        /// The custom rules
        /// </summary>
        public IVisitor[] Visitors
        {
            get;
            set;
        }

        /// <summary>
        /// The custom model loaders
        /// </summary>
        public IModelLoader[] ModelLoaders
        {
            get;
            set;
        }

        /// <summary>
        /// The custom reports
        /// </summary>
        public IReport[] Reports
        {
            get;
            set;
        }

        public IReportSection[] ReportSections
        {
            get;
            set;
        }
        #endregion

        #region Override AnalyzerContainer

        /// <summary>
        /// Reads the properties at call time, so arrays replaced after construction are the ones
        /// the new runner receives.
        /// </summary>
        internal override IReportEvents CreateRunner()
        {
            return AnalysisFactory.CreateCustom(this.Visitors, this.ModelLoaders, this.Reports, this.ReportSections);
        }
        #endregion
    }
}
