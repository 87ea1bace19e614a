/*
 * Builds a report of the active rule settings and writes it as a PDF, DOCX or HTML file. Each
 * public export method logs the request and passes a format-specific converter to export. export
 * asks GetSettingsViewModel for a view model, resolves three embedded resources against it and
 * writes the converter's bytes to the target file. GetSettingsViewModel loads the settings file,
 * keeps only the visitors those settings allow and sorts them by the number in their check id.
 * generateViewModel then walks analyzers, categories and rules, copying metadata and configured
 * properties, and catches failures at each level so one bad entry drops only itself.
 */
using log4net;
using OBNOZO.Engine.Analysis;
using OBNOZO.Engine.Analysis.Configuration.Loader;
using OBNOZO.Engine.ReportEngine;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Reports;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using OBNOZO.Sdk.Common;


namespace OBNOZO.Engine.ConfigurationCore 
{
    public static class SettingsExporter
    {

		/// <summary>
		/// Shared by every export; each message starts with "[export]" so these entries can be
		/// filtered from other log output.
		/// </summary>
		public static readonly ILog Logger = LogManager.GetLogger("SettingsExporter");
        
        public static bool ExportToPDF(string settingsFilename, string filename, SettingsExportTemplate format)
        {
			Logger.InfoFormat("[export] Exporting settings as {0} (Settings:'{1}', OutputFilename:'{2}', Template:'{3}')", "PDF", settingsFilename, filename, format);
            return export(settingsFilename, filename, new PDFReportConverter(), format);
        }

        public static bool ExportToDOCX(string settingsFilename, string filename, SettingsExportTemplate format)
        {
			Logger.InfoFormat("[export] Exporting settings as {0} (Settings:'{1}', OutputFilename:'{2}', Template:'{3}')", "DOCX", settingsFilename, filename, format);
            return export(settingsFilename, filename, new DOCXReportConverter(), format);
        }

        public static bool ExportToHTML(string settingsFilename, string filename, SettingsExportTemplate format)
        {
			Logger.InfoFormat("[export] Exporting settings as {0} (Settings:'{1}', OutputFilename:'{2}', Template:'{3}')", "HTML", settingsFilename, filename, format);
            return export(settingsFilename, filename, new HTMLReportConverter(), format);
        }

        /// <summary>
        /// Returns true only after the file has been written; any failure is logged and rethrown,
        /// so callers never receive false.
        /// </summary>
        private static bool export(string settingsFilename, string filename, IReportConverter converter, SettingsExportTemplate format)
        {
            try
            {
                var viewModel = GetSettingsViewModel(settingsFilename, format);
                Logger.InfoFormat("[export] Generated with {0} analyzers", viewModel.Analyzers.Count);
                // The landscape template, the global stylesheet and the menu stylesheet are each
                // resolved with the same view model, then handed to the converter as template,
                // head and menus.
                var template = Config.AssemblyResources("~/Modules/SAL/ConfigurationCore/Resources/HTMLTemplateLandscape.cshtml", viewModel);
                var head = Config.AssemblyResources("~/Modules/SAL/ConfigurationCore/Resources/Global.css", viewModel);
                var menus = Config.AssemblyResources("~/Modules/SAL/ConfigurationCore/Resources/Menu.css", viewModel);
                // build output folders
                var output = Path.GetDirectoryName(filename);
                // The parent folder of the target is created on demand through the long-path
                // helper, so a deep or new output path does not make WriteAllBytes fail.
                if (!LongFilenameHelper.DirectoryExists(output))
                {
                    LongFilenameHelper.CreateDirectoryRecursively(output);
                }
				byte[] generated;
                List<object> headerImages = new List<object>();
				// headerImages starts empty and is passed by reference for the converter; only the
				// returned bytes are written to disk.
				generated = converter.ConvertReport(head, menus, template, ref headerImages);
                // Replaces any existing file at the target path.
                File.WriteAllBytes(filename, generated);
            }
            catch (Exception ex)
            {
				Logger.ErrorFormat("[export] An error has occurred during the export. " + ex.ToString());
                // A bare throw keeps the original stack trace after the error has been logged.
                throw;
            }
            return true;

        }

        /// <summary>
        /// Asks the loader for every IVisitor, keeps those AnalyzerRunner.FilterVisitors allows for
        /// the loaded settings, orders them by getId of their check id and builds the model from
        /// that list.
        /// </summary>
        public static SettingsExportViewModel GetSettingsViewModel(string settingsFilename, SettingsExportTemplate format)
        {

            var settings = ConfigurationWrapper.LoadConfiguration(settingsFilename);
            var loader = new VisitorLoader<IVisitor>();
            // OrderBy is stable, so visitors whose ids map to the same number, including all ids
            // that fall back to 0, keep the loader's order and come before any positive id.
            var visitors = AnalyzerRunner.FilterVisitors(loader.GetVisitors(typeof(IVisitor), null), settings).OrderBy(v => getId(v.GetVisitorMetadata().CheckId)).ToList();
            return generateViewModel(visitors, settingsFilename, settings, format);
        }

        /// <summary>
        /// Removes runs of lowercase ASCII letters and parses the rest as an int: "ab12" becomes
        /// "12" and returns 12, while an id that still holds uppercase letters or separators, or
        /// whose digits exceed the int range, fails the parse and returns 0. A null id makes
        /// Regex.Replace throw, which aborts the whole ordering.
        /// </summary>
        private static int getId(string id)
        {
            int parseId = 0;
            if (int.TryParse(System.Text.RegularExpressions.Regex.Replace(id, @"[a-z]+", string.Empty), out parseId))
            {
                return parseId;
            }

            return 0;
        }

        /// <summary>
        /// Produces one SettingsExportAnalyzer per analyzer name, each holding categories that in
        /// turn hold one SettingsExportVisitor per rule. "Not defined" stands in for missing
        /// titles, descriptions and metadata, and an empty string stands in for missing comments,
        /// help and remarks.
        /// </summary>
        private static SettingsExportViewModel generateViewModel(IEnumerable<IVisitor> visitors, string configurationFilename, OBNOZOSettings settings, SettingsExportTemplate format)
        {

            // Any template value other than full or differential is reported as "Summary".
            string templateType = "Summary";
            if (format == SettingsExportTemplate.full)
                templateType = "Full";
            else if (format == SettingsExportTemplate.differential)
                templateType = "Differential";

            var viewModel = new SettingsExportViewModel
            {
                Title = "Settings used for the source code analysis with " + settings.Name + " rules"
            };
            viewModel.SetColorMain("#000000");
            viewModel.SetDescription(settings.Description);
            // Local time in the current culture's default format, so the layout of the stamp
            // depends on the machine's settings.
            viewModel.SetGeneratedAt(DateTime.Now.ToString());
            viewModel.SetGeneratedWith("OBNOZO Tillstand " + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString());
            viewModel.SetIsTrialLicense(false);
            viewModel.SetShareCopWebpage("Quality check report");
            viewModel.SetFormat(templateType);
            Logger.InfoFormat("[export] +++ Checking the settings type, it is ({0})", templateType);
            // Top-level properties are copied without filtering, and this sits outside every
            // per-analyzer handler, so a duplicate key makes ToDictionary throw out of the whole
            // model.
            if (settings.Properties != null && settings.Properties.Count() > 0)
            {
                viewModel.SetConfiguration(settings.Properties.ToDictionary(p => p.Key, p => p.Value));
            }

            // Each analyzer has its own try block. A failure before the Add below leaves the
            // analyzer out; a failure after it keeps the analyzer with whatever categories were
            // already built.
            foreach (var visitorGroup in visitors.GroupBy(v => v.GetAnalyzer().AnalyzerName))
            {
                var analyzerName = "";
                try
                {

                    var firstVisitor = visitorGroup.FirstOrDefault();

                    var analyzerInfo = firstVisitor.GetAnalyzer();
                    analyzerName = analyzerInfo.AnalyzerName;

                    var analyzer = new SettingsExportAnalyzer
                    {
                        Title = analyzerInfo.AnalyzerName ?? "Not defined",
                        Description = analyzerInfo.AnalyzerDescription ?? "Not defined"
                    };
                    analyzer.SetUrl(analyzerInfo.AnalyzerUrl ?? "Not defined");
                    analyzer.SetAuthor(analyzerInfo.AnalyzerAuthor ?? "Not defined");
                    analyzer.SetComment(visitorGroup.FirstOrDefault().ConfigurationCommentAnalyzer ?? string.Empty);
                    // Settings match when the analyzer Name equals AnalyzerName exactly, case
                    // included; without a match the analyzer gets no configuration and nothing is
                    // looked up for its categories or rules.
                    var analyzerSettings = settings.Analyzers.Where(a => a.Name == analyzerInfo.AnalyzerName).FirstOrDefault();
                    if (analyzerSettings != null && analyzerSettings.Properties != null)
                    {
                        // Properties whose value is null or only whitespace are skipped; a
                        // duplicate key among the rest throws, and this analyzer is dropped.
                        analyzer.SetConfiguration(analyzerSettings.Properties.Where(p => p.Value != null).Where(p => p.Value.ToString().Trim().Length > 0).ToDictionary(p => p.Key, p => p.Value));
                    }


                    viewModel.Analyzers.Add(analyzer);

                    foreach (var groupVisitors in visitorGroup.GroupBy(v => v.GetVisitorMetadata().VisitorGroup.GetVisitorGroupMetadata().Name))
                    {
                        var category = "";
                        try
                        {

                            // The category title and description come from the first visitor's
                            // group metadata and are used for every visitor in this group.
                            var visitorGroupInfo = groupVisitors.First().GetVisitorMetadata().VisitorGroup.GetVisitorGroupMetadata();
                            category = visitorGroupInfo.Category;
                            var exportCategory = new SettingsExportCategory
                            {
                                Title = visitorGroupInfo.Category ?? "Not defined",
                                Description = visitorGroupInfo.Description ?? "Not defined"
                            };
                            exportCategory.SetComment(groupVisitors.FirstOrDefault().ConfigurationCommentVisitorGroup ?? string.Empty);
                            analyzer.Categories.Add(exportCategory);

                            OBNOZOSettingsAnalyzerRuleGroup selectedGroup = null;
                            if (analyzerSettings != null && analyzerSettings.Groups != null)
                            {
                                // The rule group is found by comparing its Name with the group
                                // name, as the analysis does; selectedGroup stays null when there
                                // are no analyzer settings or no match, and that skips per-rule
                                // configuration.
                                selectedGroup = analyzerSettings.Groups.Where(rg => rg.Name == visitorGroupInfo.Name).FirstOrDefault();

                                if (selectedGroup != null && selectedGroup.Properties != null)
                                {
                                    exportCategory.SetConfiguration(selectedGroup.Properties.Where(p => p.Value != null).Where(p => p.Value.ToString().Trim().Length > 0).ToDictionary(p => p.Key, p => p.Value));
                                }
                            }

                            // Each rule has its own try block, so a failing rule is logged under
                            // its display name and left out while its siblings are still exported.
                            foreach (var element in groupVisitors)
                            {
                                var checkId = "";
                                try
                                {
                                    var instance = element.GetVisitorMetadata();

                                    string resolution = string.Empty;
                                    // Only RuleMetadata carries a resolution; other metadata types
                                    // export an empty one.
                                    if (instance is RuleMetadata)
                                    {
                                        resolution = (instance as RuleMetadata).Resolution;
                                    }
                                    checkId = instance.DisplayName;
                                    var visitor = new SettingsExportVisitor();
                                    visitor.SetCheckId(instance.CheckId ?? "Not defined");
                                    visitor.Title = instance.DisplayName ?? "Not defined";
                                    visitor.Description = instance.Description ?? "Not defined";
                                    visitor.Severity = instance.Severity.ToString() ?? "Not defined";
                                    visitor.SetHelp(instance.Help ?? string.Empty);
                                    visitor.SetResolution(resolution ?? string.Empty);
                                    visitor.SetRemarks(instance.Remarks ?? string.Empty);
                                    visitor.SetComment(instance.ConfigurationCommentVisitor ?? string.Empty);

                                    // Links with a null or blank title are dropped; if building
                                    // the dictionary (title to URL) throws, for example on a
                                    // duplicate title, the rule keeps an empty link set instead of
                                    // being lost.
                                    if (instance.ExternalLinks != null)
                                    {
                                        try
                                        {
                                            visitor.SetLinks(instance.ExternalLinks.Where(r => r.Title != null).Where(r => r.Title.ToString().Trim().Length > 0).ToDictionary(q => q.Title, q => q.Url));
                                        }
                                        catch
                                        {
                                            visitor.SetLinks(new Dictionary<string, string>());
                                        }
                                    }

                                    if (selectedGroup != null && selectedGroup.Rules != null)
                                    {
                                        // Rule settings match on CheckId. Here entries are
                                        // filtered by blank key rather than blank value, so
                                        // properties with null values are kept.
                                        var selectedRule = selectedGroup.Rules.Where(rg => rg.Name == instance.CheckId).FirstOrDefault();
                                        if (selectedRule != null && selectedRule.Properties != null)
                                        {
                                            visitor.SetConfiguration(selectedRule.Properties.Where(r => r.Key != null).Where(r => r.Key.ToString().Trim().Length > 0).ToDictionary(q => q.Key, q => q.Value));
                                        }
                                    }

                                    exportCategory.Visitors.Add(visitor);
                                }
                                catch (Exception ex)
                                {
                                    Logger.ErrorFormat("[export] One visitor export error. Check '{0}'. Error: '{1}'", checkId, ex.Message);
                                }
                            }
                        }
                        catch(Exception ex)
                        {
                            Logger.ErrorFormat("[export] One analyzer category export error. Category: '{0}'. Error: '{1}'", category, ex.Message);
                        }
                    }
                }
                catch (Exception ex)
                {
                    Logger.ErrorFormat("[export] One analyzer export error. Analyzer: '{0}'. Error: '{1}'", analyzerName, ex.Message);
                }
            }
            return viewModel;
        }

    }
}
