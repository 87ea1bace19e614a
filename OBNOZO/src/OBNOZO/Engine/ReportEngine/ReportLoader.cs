/*
 * Finds report and report-section plugin objects in the DLLs under a folder and pairs them for one
 * analysis type. LoadReportsAndSections runs two separate searches with the same assembly filter
 * and hands both lists to CompineReportsAndSections. That method keeps the reports whose
 * ReportMetadataAttribute matches the expanded analysis type and attaches each section whose
 * ReportSectionMetadataAttribute names the report's exact type as its parent. It then drops
 * reports left without sections and sorts each report's sections by GetSortOrder. Search failures
 * are logged through log4net and give empty lists, not exceptions.
 */
using OBNOZO.Sdk.Reports;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace OBNOZO.Engine.ReportEngine
{
    /// <summary>
    ///     Used to load and compine reports and report sections from a specified path
    /// </summary>
    public class ReportLoader
    {
        private static readonly log4net.ILog Logger = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        ///     Compines a collection of reports and sections and selects the ones for the specified AnalysisType
        /// </summary>
        /// <param name="loadedReports">A collection of all available reports</param>
        /// <param name="loadedSections">A collection of all available reportsections</param>
        /// <param name="analysisType">The desired analysistype</param>
        /// <returns>A list of reports with associated sections for the specified analysistype</returns>
        public List<ReportToGenerate> CompineReportsAndSections<R, S>(List<R> loadedReports, List<S> loadedSections, AnalysisType analysisType)
        {
            // RuleAnalysis expands to just {RuleAnalysis} and CompositeAnalysis to five types.
            // NoType expands to an empty list, and then no report can match, so the result is
            // empty.
            List<AnalysisType> expandedAnalysisType = ExpandCompositeAnalysisType(analysisType);
            var compinedReports = new List<ReportToGenerate>();

            // Hent alle sammen
            foreach (IReport report in loadedReports.OfType<IReport>())
            {
                // Reports come through OfType<IReport>, so items of R that don't implement IReport
                // are skipped without error. A report without ReportMetadataAttribute gets NoType
                // here, which no expansion contains, so it is never generated.
                var reportType = ExtractAnalysisType(report);

                if (expandedAnalysisType.Contains(reportType))
                {
                    var reportToGenerate = new ReportToGenerate(report, reportType);

                    // Every section is checked against each matching report. Items of S that don't
                    // implement IReportSection are skipped the same way as reports.
                    foreach (IReportSection section in loadedSections.OfType<IReportSection>())
                    {
                        var metadataAttibute =
                            (ReportSectionMetadataAttribute)section.GetType().GetCustomAttributes(typeof(ReportSectionMetadataAttribute), false).FirstOrDefault();

                        // The parent match is exact type equality. A section aimed at a base
                        // report type does not attach to a derived report, and a section without
                        // the attribute attaches to nothing.
                        if (metadataAttibute != null && metadataAttibute.ParentReportType == report.GetType())
                        {
                            reportToGenerate.Sections.Add(section);
                        }
                    }

                    // Reports that gathered no sections are dropped, so a report plugin on its own
                    // never produces output.
                    if (reportToGenerate.Sections.Any())
                    {
                        compinedReports.Add(reportToGenerate);
                    }
                }
            }

            foreach (ReportToGenerate report in compinedReports)
            {
                // OrderBy is stable, so sections with equal sort order keep their discovery order.
                // For example, orders 2a, 1, 2b become 1, 2a, 2b.
                report.Sections = report.Sections.OrderBy(x => x.GetSortOrder()).ToList();
            }

            return compinedReports;
        }

        /// <summary>
        /// Both lists come from the same folder through separate searches, each with its own
        /// ReportSearcher, so every accepted DLL is scanned once for R and once for S.
        /// </summary>
        internal List<ReportToGenerate> LoadReportsAndSections<R, S>(string path, AnalysisType analysisType)
        {
            List<R> loadedReports = GetReports<R>(path);
            List<S> loadedSections = LoadSections<S>(path);
            Logger.InfoFormat("Loaded {0} reports and {1} sections", loadedReports.Count(), loadedSections.Count());
            return CompineReportsAndSections(loadedReports, loadedSections, analysisType);
        }

        /// <summary>
        ///     Converts a CompositeAnalysisType to a list of full analysistype
        /// </summary>
        /// <param name="analysisType">The analysistype</param>
        /// <returns>A list of full analysistypes</returns>
        private List<AnalysisType> ExpandCompositeAnalysisType(AnalysisType analysisType)
        {
            // The composite case includes CompositeAnalysis itself, so a report tagged
            // CompositeAnalysis is picked up alongside the four other types.
            if (analysisType == AnalysisType.CompositeAnalysis)
            {
                return new List<AnalysisType> { AnalysisType.SolutionAnalysis
                                                , AnalysisType.RuleAnalysis
                                                , AnalysisType.DeploymentAnalysis
                                                , AnalysisType.LanguageSpecificAnalysis
                                                , AnalysisType.CompositeAnalysis };
            }
            else if (analysisType == AnalysisType.NoType)
            {
                // NoType selects nothing rather than everything.
                return new List<AnalysisType>();
            }
            else
            {
                return new List<AnalysisType> { analysisType };
            }
        }

        /// <summary>
        /// The false argument means the attribute is not inherited, so a report class gets no
        /// analysis type from its base class.
        /// </summary>
        private AnalysisType ExtractAnalysisType(IReport report)
        {
            var metadataAttibute = (ReportMetadataAttribute)report.GetType().GetCustomAttributes(typeof(ReportMetadataAttribute), false).FirstOrDefault();

            if (metadataAttibute != null)
            {
                return metadataAttibute.AnalysisType;
            }
            else
            {
                return AnalysisType.NoType;
            }
        }

        /// <summary>
        /// Never throws. Any failure in path resolution or searching is logged and an empty list is
        /// returned, so a broken plugin folder yields no reports instead of aborting the run.
        /// </summary>
        private List<R> GetReports<R>(string path)
        {
            var reports = new List<R>();
            try
            {
                path = HandleNoPathSpecified(path);
                var rs = new ReportSearcher();
                reports = rs.GetReports<R>(path, FilterReportAssmblies<R>).ToList();
            }
            catch (Exception ex)
            {
                Logger.ErrorFormat("Error finding reports. Error: {0}", ex.Message);
            }
            return reports;
        }

        /// <summary>
        /// Follows the same pattern as GetReports. An empty section list here ends up dropping
        /// every report in CompineReportsAndSections.
        /// </summary>
        internal List<S> LoadSections<S>(string path)
        {
            var sections = new List<S>();

            try
            {
                ReportSearcher rs = new ReportSearcher();

                path = HandleNoPathSpecified(path);

                sections = rs.GetReports<S>(path, FilterReportSectionAssmblies<S>).ToList();
            }
            catch (Exception ex)
            {
                Logger.ErrorFormat("Error finding reports. Error: {0}", ex.Message);
            }

            return sections;
        }

        /// <summary>
        /// A null or empty path falls back to the folder that contains the executing assembly,
        /// meaning this engine's own DLL.
        /// </summary>
        private string HandleNoPathSpecified(string path)
        {
            if (string.IsNullOrEmpty(path) == true)
            {
                return new FileInfo(Assembly.GetExecutingAssembly().Location).Directory?.FullName;
            }
            return path;
        }

        /// <summary>
        /// FullName is the assembly display name, which begins with the simple name, so each
        /// StartsWith is a case-insensitive prefix test on that name. For example, any name
        /// beginning with "system" is rejected.
        /// </summary>
        private bool FilterReportAssmblies<R>(Assembly assembly)
        {
            var assemblyName = assembly.FullName;

            if (assemblyName.EndsWith("ResourceSatelliteAssembly", StringComparison.InvariantCultureIgnoreCase))
            {
                return false;
            }

            if (assemblyName.StartsWith("system", StringComparison.InvariantCultureIgnoreCase))
            {
                return false;
            }
            if (assemblyName.StartsWith("DocumentFormat.OpenXml", StringComparison.InvariantCultureIgnoreCase))
            {
                return false;
            }
            if (assemblyName.StartsWith("ICSharpCode.SharpZipLib", StringComparison.InvariantCultureIgnoreCase))
            {
                return false;
            }
            if (assemblyName.StartsWith("log4net", StringComparison.InvariantCultureIgnoreCase))
            {
                return false;
            }
            if (assemblyName.StartsWith("RazorEngine", StringComparison.InvariantCultureIgnoreCase))
            {
                return false;
            }
            if (assemblyName.StartsWith("Aspose.Words", StringComparison.InvariantCultureIgnoreCase))
            {
                return false;
            }
            if (assemblyName.StartsWith("Aspose.Cells", StringComparison.InvariantCultureIgnoreCase))
            {
                return false;
            }
            if (assemblyName.StartsWith("Remotion.Linq", StringComparison.InvariantCultureIgnoreCase))
            {
                return false;
            }
            if (assemblyName.StartsWith("Microsoft.SharePoint.Client", StringComparison.InvariantCultureIgnoreCase))
            {
                return false;
            }
            if (assemblyName.StartsWith("Newtonsoft.Json", StringComparison.InvariantCultureIgnoreCase))
            {
                return false;
            }
            if (assemblyName.StartsWith("AngleSharp", StringComparison.InvariantCultureIgnoreCase))
            {
                return false;
            }

            // One reason for catching the exception is to not synchronize the entire code.
            // If a dependency has been deleted the DLL cannot be found. Unavoidable.
            try
            {
                // Count() only forces GetTypes to run. An assembly passes only if all its types
                // load, which keeps the later type scan from failing on it.
                assembly.GetTypes().Count();
            }
            catch (ReflectionTypeLoadException ex)
            {
                // LoaderExceptions holds one exception per failed type load; their messages are
                // joined one per line so the log shows each underlying error.
                Logger.ErrorFormat("Unable to load assembly {0}. Reason: {1}. Loader exceptions: {2}", assemblyName, ex.Message,
                        String.Join(Environment.NewLine, ex.LoaderExceptions.Select(exception => exception.Message)));
                return false;
            }
            catch (Exception ex)
            {
                Logger.ErrorFormat("Unable to load assembly {0}. Reason: {1}", assemblyName, ex.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Sections are held to exactly the same assembly rules as reports.
        /// </summary>
        private bool FilterReportSectionAssmblies<S>(Assembly assembly)
        {
            return this.FilterReportAssmblies<S>(assembly);
        }
    }
}
