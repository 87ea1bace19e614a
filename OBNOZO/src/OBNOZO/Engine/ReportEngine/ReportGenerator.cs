/*
 * Turns analysis or comparison results into report files, one file per report and output format,
 * and reports progress through events. The comparison path loads summary and per-application
 * reports through ReportLoader and renders them all. The analysis path first narrows the given
 * reports to the licensed analysis types and applies the settings file through ReportConfigurator.
 * It then prepares filtered models once per distinct filter setting and lets each report
 * post-process the shared result. Both paths end in GenerateReport, which runs in parallel across
 * reports and builds each file from template start, sections, template end and a format converter.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using log4net;
using OBNOZO.Engine.PortableSerializer;
using OBNOZO.Engine.Tillstand;
using OBNOZO.Sdk.Helpers;
using OBNOZO.Sdk.Reports;
using OBNOZO.Sdk.Utilities;

namespace OBNOZO.Engine.ReportEngine
{
    /// <summary>
    ///     Rapport-generator
    /// </summary>
    public class ReportGenerator
    {
        #region Private Fields

        /// <summary>
        /// Passed to TillstandService.GetLicensedAnalysisTypes to decide which analysis types get
        /// reports, unless the result is marked as a free version.
        /// </summary>
        private List<string> Licenses;

        /// <summary>
        /// Expected number of files, sent with every ReportGenerated event. It is set by each
        /// generation method, as reports times constructor output formats,
        /// for example 4 reports and 2 formats give 8.
        /// </summary>
        private int ReportsTotal;
        /// <summary>
        /// Incremented with Interlocked because reports finish on parallel threads. It is reset
        /// at the start of each generation on the same instance.
        /// </summary>
        private int ReportsCounter;

        /// <summary>
        ///     Cache med genrerade objekt för tidigare instanser.
        /// </summary>
        private ConcurrentDictionary<Type, object> _sharedFilteredObjects = new ConcurrentDictionary<Type, object>();

        #endregion Private Fields

        #region Public Events

        /// <summary>
        /// Receives every RaiseLogMessage text, including converter log messages; with no
        /// subscriber the messages are dropped.
        /// </summary>
        public event Action<string> DebugMessage;

        /// <summary>
        /// Receives error texts from GenerateReport, which contain the full exception and any
        /// report content built before the failure.
        /// </summary>
        public event Action<string> InfoMessage;

        /// <summary>
        ///     Det gick bra att generera rapporten.
        /// </summary>
        public event Action<string, int, int> ReportGenerated;

        /// <summary>
        /// Raised once per failed report and format pair with the file name and exception message;
        /// the remaining formats and reports still run.
        /// </summary>
        public event Action<string> ReportFailed;

        #endregion Public Events

        #region Public Constructors

        /// <summary>
        ///     Ny rapport-generator
        /// </summary>
        /// <param name="licenses"></param>
        /// <param name="directoryWithReports"></param>
        /// <param name="settingsFile"></param>
        public ReportGenerator(List<string> licenses, string directoryWithReports, string settingsFile,
            IEnumerable<ReportOutputFormat> outputFormats, AnalysisType analysisRunType)
        {
            // Values are only stored, not checked; the report directory and run type go to
            // ReportLoader, and the settings file to ReportConfigurator.
            Licenses = licenses;
            DirectoryWithReports = directoryWithReports;
            OutputFormats = outputFormats;
            AnalysisRunType = analysisRunType;
            SettingsFile = settingsFile;
        }

        #endregion Public Constructors

        #region Public Methods

        public string DirectoryWithReports { get; }

        public string SettingsFile { get; }

        /// <summary>
        /// Counts toward ReportsTotal; the formats actually written come from each report's own
        /// OutputFormats, which a comparison sets to these.
        /// </summary>
        public IEnumerable<ReportOutputFormat> OutputFormats { get; }

        public AnalysisType AnalysisRunType { get; }

        public List<GeneratedReport> GenerateReportsFromProject()
        {
            return null;
        }

        /// <summary>
        ///     Generera rapporter från en jämförelse
        /// </summary>
        /// <param name="input"></param>
        /// <param name="outputDirectory"></param>
        /// <param name="outputFileNamePrefix"></param>
        /// <returns></returns>
        public IEnumerable<GeneratedReport> GenerateReportsFromComparisonResult(OBNOZOComparisonSummaryResult input,
            string outputDirectory,
            string outputFileNamePrefix)
        {
            // Se till att output-directory finns.
            if (!LongFilenameHelper.DirectoryExists(outputDirectory))
            {
                // The directory is created with all missing parents before any report tries to
                // write into it.
                RaiseLogMessage("Output-katalogen finns ej, den skapas: " + outputDirectory);
                LongFilenameHelper.CreateDirectoryRecursively(outputDirectory);
            }

            var generatedReports = new List<GeneratedReport>();
            List<ReportToGenerate> allReports;
            var reportLoader = new ReportLoader();
            allReports = reportLoader.LoadReportsAndSections<IComparisonSummaryReport, IComparisonSummaryReportSection>(
                DirectoryWithReports, AnalysisRunType);

            // Inför sammanfattningssidor för varje delsystem
            allReports.ForEach(r => { r.Report.BuildSummaryPages(input); r.Model = input; r.OutputFileNamePrefix = outputFileNamePrefix; });

            // Inför sammanfattnignssidor för applikationer
            var allApplicationReports =
                reportLoader.LoadReportsAndSections<IComparisonApplicationSummaryReport, IComparisonApplicationSummaryReportSection>(
                    DirectoryWithReports, AnalysisRunType);
            // With no application results only the subsystem summary reports are generated.
            if (input.ApplicationResults != null)
            {
                foreach (var appInput in input.ApplicationResults)
                {
                    foreach (var x in allApplicationReports)
                    {
                        // Every application gets its own entry for every application report, with
                        // that application's result as model and its name as file prefix so files
                        // do not collide; 3 applications and 2 application reports add 6 entries.
                        var toGenerate = new ReportToGenerate(x.Report, x.AnalysisType)
                        {
                            Model = appInput,
                            OutputFileNamePrefix = appInput.ApplicationName,
                            Sections = x.Sections
                        };
                        allReports.Add(toGenerate);
                    }
                }
            }

            // Every report is written in the formats this generator was given.
            allReports.ForEach(r => r.Report.OutputFormats = OutputFormats);

            ReportsTotal = allReports.Count * OutputFormats.Count();
            ReportsCounter = 0;

            // PLINQ runs GenerateReport for several reports at once, and ToList forces all of them
            // to finish before the log line. An exception rethrown from GenerateReport surfaces
            // wrapped in an AggregateException.
            generatedReports.AddRange(allReports.AsParallel()
                .SelectMany(
                    x => GenerateReport(x, outputDirectory, x.Report.OutputFormats)
                ).ToList());

            RaiseLogMessage("Genereringen är avslutad.");

            return generatedReports;
        }

        /// <summary>
        ///     Generera rapporter från analysRapport
        /// </summary>
        /// <param name="input"></param>
        /// <param name="outputDirectory"></param>
        /// <param name="outputFileNamePrefix"></param>
        /// <returns></returns>
        public IEnumerable<GeneratedReport> GenerateReportsFromIAnalysisReport(IAnalysisReport input,
            string outputDirectory,
            string outputFileNamePrefix, List<ReportToGenerate> allReports)
        {
            // Extracts the result package from the report and hands it, with the caller's report
            // list, to GenerateReportsFromAnalysisResult.
            var result = input.GetResultPackage();
            return GenerateReportsFromAnalysisResult(result, outputDirectory, outputFileNamePrefix, allReports);
        }

        /// <summary>
        ///     Omvandla resultat från analys till rapporter.
        /// </summary>
        public IEnumerable<GeneratedReport> GenerateReportsFromAnalysisResult(OBNOZOAnalysisResult analysisResult,
            string outputDirectory, string outputFileNamePrefix, List<ReportToGenerate> allReports)
        {
            var sw = new Stopwatch();
            sw.Start();
            var filteredResults = new Dictionary<string, object>();


            // Se till att output-directory finns.
            if (!LongFilenameHelper.DirectoryExists(outputDirectory))
            {
                RaiseLogMessage("Output-katalogen finns ej, den skapas: " + outputDirectory);
                LongFilenameHelper.CreateDirectoryRecursively(outputDirectory);
            }

            sw.Restart();

            List<ReportToGenerate> reportsActive;

            var tmpReports = new List<ReportToGenerate>();

            // The licensed analysis types decide which reports and sections survive the selection
            // below.
            var selections = TillstandService.GetLicensedAnalysisTypes(Licenses);

            // A free-version result replaces whatever the licences allow with this fixed set of
            // five types.
            if (analysisResult.LicenseIsFreeVersion)
            {
                selections.Clear();
                selections.Add(AnalysisType.Applikation);
                selections.Add(AnalysisType.Total);
                selections.Add(AnalysisType.Syntax);
                selections.Add(AnalysisType.Metrik);
                selections.Add(AnalysisType.Semantik);
            }

            sw.Restart();
            RaiseLogMessage("Genererar rapporter för följande granskningstyper: " +
                            string.Join(", ", selections.Select(x => x.ToString())));
            RaiseLogMessage("Genererar rapporter för följande rapporter: " +
                            string.Join(", ", allReports.Select(x => x.ToString())));

            // A report is kept only if its analysis type is selected. A section is kept if its own
            // type is selected, or if Applikation is selected, in which case every section passes,
            // as in the free version. Sections is overwritten on the caller's objects, so a later
            // call with the same list sees the narrowed sections.
            foreach (var report in allReports)
            {
                if (selections.Contains(report.AnalysisType))
                {
                    var sectionList = new List<IReportSection>();
                    foreach (var section in report.Sections)
                    {
                        if (selections.Contains(section.GetAnalysisType()) ||
                            selections.Contains(AnalysisType.Applikation))
                            sectionList.Add(section);
                    }

                    report.Sections = sectionList;
                    tmpReports.Add(report);
                }
            }

            RaiseLogMessage("Rapporter för teknisk uppföljning: " + string.Join(", ", tmpReports.Select(x => x.ToString())));

            RaiseLogMessage("Ladda ner alla mallar");
            var reportConfigurator = new ReportConfigurator();
            // The list returned after applying the settings file is what gets generated and
            // counted.
            reportsActive = reportConfigurator.ApplyReportConfiguration(tmpReports, SettingsFile);

            RaiseLogMessage("Följande rapporter kommer att genereras: " + string.Join(", ", reportsActive.Select(x => x.ToString())));

            // Example: 5 active reports and 3 constructor formats give a total of 15.
            ReportsTotal = reportsActive.Count * OutputFormats.Count();
            ReportsCounter = 0;

            foreach (var report in reportsActive)
            {
                if (string.IsNullOrEmpty(report.OutputFileNamePrefix))
                    report.OutputFileNamePrefix = outputFileNamePrefix;
            }

            // Fix för att några rapporter kan ha egna filterinställningar, ta fram alla filter, filtrera klassen en gång som sedan körs med alla rapporter.
            RaiseLogMessage("Påbörjar plockning av rapporter per filterinställning.");

            // Only reports with an include or exclude filter take part. The filtered model is
            // computed once per distinct key and reused for later reports with the same key. Both
            // filter arrays must be non-null here, since Length is read directly. A null model is
            // not stored, so the next report with that key tries again.
            foreach (var report in reportsActive)
            {
                var notificationFilter = report.Report.NotificationFilter;
                var excludedNotificationFilter = report.Report.ExclusionNotificationFilter;
                if (notificationFilter.Length > 0 || excludedNotificationFilter.Length > 0)
                {
                    var key = GetReportKey(notificationFilter, excludedNotificationFilter);
                    if (!filteredResults.ContainsKey(key))
                    {
                        RaiseLogMessage("Bearbetar filter på resultatmodell med inställning " + key);
                        var filteredModel =
                            report.Report.GetFilteredResult(analysisResult, notificationFilter,
                                excludedNotificationFilter);
                        if (filteredModel != null)
                        {
                            filteredResults.Add(key, filteredModel);
                            RaiseLogMessage("Filtreringen i " + key + " för " + report.DisplayName +
                                            " genererade en resultatmodell.");
                        }
                    }
                }
            }

            RaiseLogMessage("Kör eventuell post-processering i rapporter.");
            // Post-processing runs one report at a time and is finished before the parallel
            // rendering below starts.
            reportsActive.ForEach(x => x.Report.PostProcessModel(analysisResult));

            // A report with filters renders the filtered model computed above for its key; any
            // other report renders the whole result.
            object filteredModelForReport;
            reportsActive.ForEach(x => x.Model = filteredResults.TryGetValue(GetReportKey(x.Report.NotificationFilter, x.Report.ExclusionNotificationFilter), out filteredModelForReport) ? filteredModelForReport : analysisResult);

            sw.Restart();
            var generatedReports = new List<GeneratedReport>();
            generatedReports.AddRange(reportsActive.AsParallel()
                .SelectMany(x => GenerateReport(x, outputDirectory, x.Report.OutputFormats))
                .ToList());

            RaiseLogMessage("Genereringen från metod GenerateReportsFromAnalysisResult är avslutad, antal rapporter: " +
                            generatedReports.Count);
            sw.Restart();

            return generatedReports;
        }

        /// <summary>
        /// The delegate is copied to a local first, so a subscriber removed between the null check
        /// and the call cannot cause a null reference.
        /// </summary>
        public void RaiseLogMessage(string message)
        {
            var raiseEvent = DebugMessage;
            if (raiseEvent == null) return;
            EventExtensions.Raise(raiseEvent, message);
        }

        public void RaiseInfoMessage(string message)
        {
            var raiseEvent = InfoMessage;
            if (raiseEvent == null) return;
            EventExtensions.Raise(raiseEvent, message);
        }

        /// <summary>
        /// Include filters are joined with '-' and the exclude filters appended after a '|'
        /// separator between the two groups; ["A","B"] and ["C"] give "A-B|C".
        /// </summary>
        private string GetReportKey(string[] notificationFilter, string[] excludedNotificationFilter)
        {
            var result = string.Empty;

            if (ArrayHelpers.HasElements(notificationFilter)) result += string.Join("-", notificationFilter);
            if (ArrayHelpers.HasElements(excludedNotificationFilter)) result += "|" + string.Join("-", excludedNotificationFilter);

            return result;
        }

        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// Writes one file per supported output format for a single report and returns the reports
        /// written. A failure in one format is logged, raises ReportFailed and skips only that
        /// format. An exception outside the per-format block is logged and rethrown.
        /// </summary>
        private IEnumerable<GeneratedReport> GenerateReport(ReportToGenerate reportToGenerate,
            string reportOutputDir,
            IEnumerable<ReportOutputFormat> outputFormatList)
        {
            var sw = new Stopwatch();
            sw.Start();

            // Shared by all formats of this report, so a converter can reuse what an earlier
            // converter stored in it.
            var tmpCache = new List<object>();
            var generatedReports = new List<GeneratedReport>();

            try
            {
                foreach (var outputFormat in outputFormatList)
                {
                    if (!reportToGenerate.SupportsOutputFormat(outputFormat))
                    {
                        RaiseLogMessage("Generering av " + reportToGenerate.Report.GetType().FullName +
                                        " stöder ej format " + outputFormat);
                        continue;
                    }

                    RaiseLogMessage("Genererar " + reportToGenerate.Report.GetType().FullName + " med konverterare " +
                                    outputFormat);

                    if (reportToGenerate.Model != null)
                        RaiseLogMessage("Model är inte null modellen är av typ: " +
                                        reportToGenerate.Model.GetType());
                    else
                        RaiseLogMessage("Model är null");

                    var reportContent = string.Empty;

                    var genDateTime = DateTime.Now;

                    // Example: file prefix "App1", report prefix "Metrics" and format Html give
                    // "App1-Metrics.html" in the output directory.
                    var outputFileName = reportToGenerate.OutputFileNamePrefix + "-" +
                                         reportToGenerate.ReportFilenamePrefix + "." +
                                         outputFormat.ToString().ToLower();

                    var absoluteOutputPath = Path.Combine(reportOutputDir, outputFileName);
                    try
                    {
                        // A skipped format raises neither ReportGenerated nor ReportFailed.
                        if (!ShouldGenerateReport(reportToGenerate, outputFormat))
                            continue;

                        var reportConverter =
                            ReportConverterFactory.CreateConverter(outputFormat, reportToGenerate.Model);
                        // Converter log messages are routed through CreateListener to
                        // DebugMessage.
                        reportConverter.LogMessage += CreateListener;

                        byte[] fileBytes;
                        // A non-null result from the cache skips header, footer, templates and
                        // section rendering, and those bytes are written directly.
                        fileBytes = reportConverter.TryUseCache(tmpCache);

                        if (fileBytes == null)
                        {
                            var reportHeader = reportToGenerate.Report.GetReportHeader(reportToGenerate.Model,
                                outputFormat, reportToGenerate, RaiseLogMessage);
                            var reportFooter = reportToGenerate.Report.GetReportFooter(reportToGenerate.Model,
                                outputFormat, reportToGenerate, RaiseLogMessage);

                            // Sections are numbered from 1 in list order on this thread, before
                            // the parallel rendering reads them.
                            var index = 1;
                            foreach (var section in reportToGenerate.Sections)
                            {
                                section.SetIndex(index);
                                index++;
                            }

                            var startOfReport = reportToGenerate.Report.GetTemplateStart(
                                reportToGenerate.Model, outputFormat, reportToGenerate, RaiseLogMessage);

                            RaiseLogMessage("TemplateStart för " + outputFormat + " för rapport  " +
                                            reportToGenerate.DisplayName + " är " + startOfReport.Length + " tecken");
                            reportContent += startOfReport;

                            // Sections render on parallel threads and their strings are joined
                            // with no separator between the template start and end.
                            reportContent += string.Join(string.Empty,
                                reportToGenerate.Sections.AsParallel().Select(section =>
                                    GenerateSection(section, reportToGenerate.Model, outputFormat,
                                        reportToGenerate, RaiseLogMessage)).ToList());
                            RaiseLogMessage("Generering av " + reportToGenerate.Sections.Count +
                                            " sektioner är klar, längd på rapport " + reportContent.Length +
                                            " tecken");

                            var endOfReport = reportToGenerate.Report.GetTemplateEnd(reportToGenerate.Model,
                                outputFormat, reportToGenerate, RaiseLogMessage);
                            RaiseLogMessage("TemplateEnd för " + outputFormat + " för rapport  " +
                                            reportToGenerate.DisplayName + " är " + endOfReport.Length + " tecken");
                            reportContent += endOfReport;

                            RaiseLogMessage("Efter Template start, sektioner och slut, längd på rapport " +
                                            reportContent.Length + " tecken");

                            // The cache is passed by reference, so the converter can replace the
                            // list that later formats of this report will see.
                            fileBytes = reportConverter.ConvertReport(reportHeader, reportFooter, reportContent,
                                ref tmpCache);
                            RaiseLogMessage("När konvertering är klar, längd på rapport " + fileBytes.Length +
                                            " tecken");
                        }

                        RaiseLogMessage("Ska skriva fil till " + absoluteOutputPath + " med filstorlek " +
                                        fileBytes.Length + " tecken");
                        // An existing file with the same name is overwritten.
                        File.WriteAllBytes(absoluteOutputPath, fileBytes);
                        // The duration starts from genDateTime, taken before the file name was
                        // built, so it covers rendering, conversion and writing.
                        var generatedRapport = new GeneratedReport(reportToGenerate.AnalysisType, outputFormat,
                            absoluteOutputPath,
                            reportToGenerate.Report.GetType().FullName,
                            reportToGenerate.Report.GetShortName(),
                            reportToGenerate.Report.GetReportOrder())
                        {
                            DurationInSeconds = DateTime.Now.Subtract(genDateTime).TotalSeconds
                        };
                        generatedReports.Add(generatedRapport);
                        ReportWasGenerated(outputFileName + " är skapad");
                    }
                    catch (Exception ex)
                    {
                        // The message includes whatever report content was built before the
                        // failure, which can be empty or very long.
                        var message = "Ett fel har uppstått vid generering av rapport. Felmeddelande lyder: " + ex +
                                      " med innehåll " + reportContent;
                        RaiseInfoMessage(message);
                        ReportHasFailed(outputFileName + " - " + ex.Message);
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors here are logged and rethrown to the caller, or to PLINQ when called from
                // a parallel query.
                RaiseInfoMessage("Ett fel har uppstått vid generering av rapport. Felmeddelande lyder: " + ex);
                throw;
            }

            return generatedReports;
        }

        private void CreateListener(string message)
        {
            RaiseLogMessage(message);
        }

        private void ReportWasGenerated(string message)
        {
            // The new counter value goes with the event, so subscribers on parallel threads each
            // see a distinct number.
            var reportsCounter = Interlocked.Increment(ref ReportsCounter);
            var raiseEvent = ReportGenerated;
            if (raiseEvent != null) EventExtensions.Raise(raiseEvent, message, ReportsTotal, reportsCounter);
        }

        private void ReportHasFailed(string message)
        {
            var raiseEvent = ReportFailed;
            if (raiseEvent != null) EventExtensions.Raise(raiseEvent, message);
        }

        private bool ShouldGenerateReport(ReportToGenerate reportToGenerate, ReportOutputFormat outputFormat)
        {
            // Excel files are produced only for Metrik reports; for example, a Syntax report in
            // Excel is skipped, while every other format always passes.
            if (outputFormat == ReportOutputFormat.Excel)
            {
                if (reportToGenerate.AnalysisType != AnalysisType.Metrik) return false;
            }

            return true;
        }

        /// <summary>
        /// Wraps a section's GenerateContent call with start and end log lines; an exception from
        /// the section propagates to GenerateReport's per-format handler and fails that format.
        /// </summary>
        private string GenerateSection(IReportSection section, object model, ReportOutputFormat outputFormat,
            ReportToGenerate
                reportToGenerate, Action<string> messageCallback)
        {
            var sw = new Stopwatch();
            sw.Start();
            RaiseLogMessage("Börjar rendering av sektion: " + section.GetTitle());
            var result = section.GenerateContent(model, outputFormat, reportToGenerate, messageCallback);
            RaiseLogMessage("Rendering klar av sektion: " + section.GetTitle());
            return result;
        }

        #endregion Private Methods
    }
}
