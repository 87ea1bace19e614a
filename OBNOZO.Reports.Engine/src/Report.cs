/*
 * Provides the base for a report type: the start, end, header and footer pieces each log the call,
 * build a view model through the subclass's GetReportViewModel and render a Razor template chosen
 * by a resource key. Each render also passes the analysis type read from the class's
 * ReportMetadataAttribute. GetFilteredResult narrows an analysis result to the checks a report
 * wants. It clones the result, filters notifications, visitors and exceptions by check ID through
 * IsAllowedByFilters, and keeps only categories that still have visitors. It then sorts visitors
 * and categories by the digits in their check IDs and recounts the severity totals from what is
 * left.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Reflection;
using RazorEngine.Templating;
using OBNOZO.Engine.PortableSerializer;
using OBNOZO.Sdk.Reports;
using System.Linq;
using System.Text.RegularExpressions;

namespace OBNOZO.Reports.Engine
{
    public abstract class Report : IReport
    {

        #region IReport methods

        /// <summary>
        /// Each of the four template methods builds its own view model, so GetReportViewModel runs
        /// once for every piece rendered.
        /// </summary>
        public virtual string GetTemplateStart(object model, ReportOutputFormat outputFormat, IReportToGenerate parentReport, Action<string> logMessage)
        {
            logMessage("Report.GetTemplateStart: " + GetType().ToString());
            Sdk.Reports.IReportViewModel viewModel = GetReportViewModel(model, parentReport, outputFormat);
            return RazorTemplateRenderer.RenderReport(ResourceStrings.GetString(-843521748), outputFormat, GetReportAnalysisType(), GetType(), viewModel, logMessage);
        }

        public virtual string GetTemplateEnd(object model, ReportOutputFormat outputFormat, IReportToGenerate parentReport, Action<string> logMessage)
        {
            logMessage("Report.GetTemplateEnd: " + GetType().ToString());
            Sdk.Reports.IReportViewModel viewModel = GetReportViewModel(model, parentReport, outputFormat);
            return RazorTemplateRenderer.RenderReport(ResourceStrings.GetString(-843521565), outputFormat, GetReportAnalysisType(), GetType(), viewModel, logMessage);
        }

        public virtual string GetReportHeader(object model, ReportOutputFormat outputFormat, IReportToGenerate parentReport, Action<string> logMessage)
        {
            logMessage("Report.GetReportHeader: " + GetType().ToString());
            Sdk.Reports.IReportViewModel viewModel = GetReportViewModel(model, parentReport, outputFormat);
            return RazorTemplateRenderer.RenderReport(ResourceStrings.GetString(-843521625), outputFormat, GetReportAnalysisType(), GetType(), viewModel, logMessage);
        }

        public virtual string GetReportFooter(object model, ReportOutputFormat outputFormat, IReportToGenerate parentReport, Action<string> logMessage)
        {
            logMessage("Report.GetReportFooter: " + GetType().ToString());
            Sdk.Reports.IReportViewModel viewModel = GetReportViewModel(model, parentReport, outputFormat);
            return RazorTemplateRenderer.RenderReport(ResourceStrings.GetString(-843521924), outputFormat, GetReportAnalysisType(), GetType(), viewModel, logMessage);
        }

        /// <summary>
        /// The base produces only the log line and no body text, so a report that renders content
        /// overrides this.
        /// </summary>
        public virtual string GetReportContent(object model, ReportOutputFormat outputFormat, IReportToGenerate parentReport, Action<string> logMessage)
        {
            logMessage("Report.GetReportContent: " + GetType().ToString());
            return string.Empty;
        }

        /// <summary>
        /// Supplies the model handed to every report-level template; it is called anew by each
        /// rendering method above.
        /// </summary>
        public abstract IReportViewModel GetReportViewModel(object result, IReportToGenerate reportToGenerate, ReportOutputFormat outputFormat);

        public abstract IReportViewModel GetReportSectionViewModel(object result, IReportToGenerate reportToGenerate, IReportSection reportSection);

        /// <summary>
        /// The formats the report generator writes this report in; it sets the formats the run
        /// asks for, and each is written only where the report's metadata supports it.
        /// </summary>
        public IEnumerable<ReportOutputFormat> OutputFormats { get; set; } = new ReportOutputFormat[0];

        /// <summary>
        /// Runs once with the whole analysis result before any report is rendered; the base
        /// report needs no preparation.
        /// </summary>
        public virtual void PostProcessModel(object analysisResult)
        {
        }

        /// <summary>
        /// Runs once with the comparison of all applications before the summary reports are
        /// rendered; the base report needs no preparation.
        /// </summary>
        public virtual void BuildSummaryPages(object comparisonSummaryResult)
        {
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Looks up the ReportMetadataAttribute on the concrete type, inherited ones included; a
        /// report class without one renders with the enum's default AnalysisType.
        /// </summary>
        private AnalysisType GetReportAnalysisType()
        {
            ReportMetadataAttribute atts = (ReportMetadataAttribute)(CollectionHelpers.FirstOrNull<object>(GetType().GetCustomAttributes(typeof(ReportMetadataAttribute), true)));
            if (atts != null)
                return atts.AnalysisType;
            return default(AnalysisType);
        }

        #endregion

        #region Notification Filter

        /// <summary>
        /// An empty array means no include list, so IsAllowedByFilters falls through to the exclude
        /// list; overriding with entries restricts the report to matching check IDs.
        /// </summary>
        public virtual string[] NotificationFilter { get { return new string[0]; } }

        /// <summary>
        /// Consulted only when the include list is empty; each entry removes any check whose ID
        /// contains it.
        /// </summary>
        public virtual string[] ExclusionNotificationFilter { get { return new string[0]; } }
        
        public virtual bool ShowMinimalGrids { get { return false; } }

        /// <summary>
        /// Returns null for anything that is not an OBNOZOAnalysisResult. Every filtered array is
        /// assigned to the clone, and the original's collections are only read.
        /// </summary>
        public virtual object GetFilteredResult(object result, string[] notificationFilter, string[] exclusionNotificationFilter)
        {
            OBNOZOAnalysisResult obnozoAnalysisResult = result as OBNOZOAnalysisResult;
            if (obnozoAnalysisResult != null)
            {
                OBNOZOAnalysisResult obnozoAnalysisResultClone = obnozoAnalysisResult.Clone();
                obnozoAnalysisResultClone.RuleNotifications = obnozoAnalysisResult.RuleNotifications.Where(n => IsAllowedByFilters(n.RuleCheckId, notificationFilter, exclusionNotificationFilter)).ToArray();
                // Sorts by the number in the check ID rather than by text, so an ID ending in 2
                // precedes one ending in 10; OrderBy is stable, so equal numbers keep their input
                // order.
                obnozoAnalysisResultClone.RuleVisitors = obnozoAnalysisResult.RuleVisitors.Where(d => IsAllowedByFilters(d.CheckId, notificationFilter, exclusionNotificationFilter)).OrderBy(d => GetNumericPart(d)).ToArray();
                // Must follow the visitors line. A category survives only if a filtered visitor
                // names it, which keeps the Min in the category GetNumericPart from seeing an
                // empty sequence. The category's sort key is the lowest check number among its
                // surviving visitors.
                obnozoAnalysisResultClone.RuleCategories = obnozoAnalysisResult.RuleCategories.Where(d => obnozoAnalysisResultClone.RuleVisitors.Any(v => v.Category == d.CategoryName)).OrderBy(d => GetNumericPart(d, obnozoAnalysisResultClone.RuleVisitors)).ToArray();
                obnozoAnalysisResultClone.Exceptions = obnozoAnalysisResult.Exceptions.Where(n => IsAllowedByFilters(n.RuleCheckId, notificationFilter, exclusionNotificationFilter)).ToArray();

                // The metric, inventory and dependency blocks repeat the rule block's order:
                // notifications, then visitors, then the categories that depend on them.
                obnozoAnalysisResultClone.MetricNotifications = obnozoAnalysisResult.MetricNotifications.Where(n => IsAllowedByFilters(n.CheckId, notificationFilter, exclusionNotificationFilter)).ToArray();
                obnozoAnalysisResultClone.MetricVisitors = obnozoAnalysisResult.MetricVisitors.Where(d => IsAllowedByFilters(d.CheckId, notificationFilter, exclusionNotificationFilter)).OrderBy(d => GetNumericPart(d)).ToArray();
                obnozoAnalysisResultClone.MetricCategories = obnozoAnalysisResult.MetricCategories.Where(d => obnozoAnalysisResultClone.MetricVisitors.Any(v => v.Category == d.CategoryName)).OrderBy(d => GetNumericPart(d, obnozoAnalysisResultClone.MetricVisitors)).ToArray();

                obnozoAnalysisResultClone.InventoryNotifications = obnozoAnalysisResult.InventoryNotifications.Where(n => IsAllowedByFilters(n.CheckId, notificationFilter, exclusionNotificationFilter)).ToArray();
                obnozoAnalysisResultClone.InventoryVisitors = obnozoAnalysisResult.InventoryVisitors.Where(d => IsAllowedByFilters(d.CheckId, notificationFilter, exclusionNotificationFilter)).OrderBy(d => GetNumericPart(d)).ToArray();
                obnozoAnalysisResultClone.InventoryCategories = obnozoAnalysisResult.InventoryCategories.Where(d => obnozoAnalysisResultClone.InventoryVisitors.Any(v => v.Category == d.CategoryName)).OrderBy(d => GetNumericPart(d, obnozoAnalysisResultClone.InventoryVisitors)).ToArray();

                obnozoAnalysisResultClone.DependencyNotifications = obnozoAnalysisResult.DependencyNotifications.Where(n => IsAllowedByFilters(n.CheckId, notificationFilter, exclusionNotificationFilter)).ToArray();
                obnozoAnalysisResultClone.DependencyVisitors = obnozoAnalysisResult.DependencyVisitors.Where(d => IsAllowedByFilters(d.CheckId, notificationFilter, exclusionNotificationFilter)).OrderBy(d => GetNumericPart(d)).ToArray();
                obnozoAnalysisResultClone.DependencyCategories = obnozoAnalysisResult.DependencyCategories.Where(d => obnozoAnalysisResultClone.DependencyVisitors.Any(v => v.Category == d.CategoryName)).OrderBy(d => GetNumericPart(d, obnozoAnalysisResultClone.DependencyVisitors)).ToArray();

                // Totals are recounted from the filtered arrays so the figures agree with the
                // listed notifications. For example, two CriticalError and one Information
                // notification left give NumberOfCriticalErrors 2, NumberOfInformations 1 and 0
                // for the other rule totals.
                obnozoAnalysisResultClone.NumberOfExceptions = obnozoAnalysisResultClone.Exceptions.Count();
                obnozoAnalysisResultClone.NumberOfCriticalErrors = obnozoAnalysisResultClone.RuleNotifications.Where(n => n.ActionType == RuleActionType.CriticalError).Count();
                obnozoAnalysisResultClone.NumberOfErrors = obnozoAnalysisResultClone.RuleNotifications.Where(n => n.ActionType == RuleActionType.RegularError).Count();
                obnozoAnalysisResultClone.NumberOfCriticalWarnings = obnozoAnalysisResultClone.RuleNotifications.Where(n => n.ActionType == RuleActionType.CriticalWarning).Count();
                obnozoAnalysisResultClone.NumberOfWarnings = obnozoAnalysisResultClone.RuleNotifications.Where(n => n.ActionType == RuleActionType.RegularWarning).Count();
                obnozoAnalysisResultClone.NumberOfInformations = obnozoAnalysisResultClone.RuleNotifications.Where(n => n.ActionType == RuleActionType.Information).Count();

                return obnozoAnalysisResultClone;
            }
            return null;
        }

        #region Private methods

        /// <summary>
        /// For visitors numbered 120 and 105 in a category, the category sorts at 105. Min throws
        /// when no visitor matches, which callers prevent by filtering categories first.
        /// </summary>
        private int GetNumericPart(SerializedCategory category, SerializedVisitor[] visitors)
        {
            return (visitors.Where(v => v.Category == category.CategoryName).Select(d => GetNumericPart(d)).Min());
        }

        /// <summary>
        /// Strips every non-digit and parses what remains: "AB0123" gives 123, and "A1B2" gives 12.
        /// An ID with no digits, or whose digits exceed Int32.MaxValue, fails TryParse and sorts as
        /// 0, ahead of numbered checks.
        /// </summary>
        private int GetNumericPart(string checkId)
        {
            int out_ = 0;
            if (Int32.TryParse(Regex.Replace(checkId, "[^0-9]", string.Empty), out out_))
                return out_;
            else return 0;
        }

        /// <summary>
        /// Matching is by case-sensitive substring, so an include entry "10" admits both "A10" and
        /// "A105". A non-empty include list decides alone and the exclude list is then ignored.
        /// Without an include list, a name is rejected only if it contains an exclude entry;
        /// otherwise it passes.
        /// </summary>
        internal bool IsAllowedByFilters(string ruleName, string[] notificationFilter, string[] exclusionNotificationFilter)
        {
            if (CollectionHelpers.HasItems(notificationFilter))
            {
                // INCLUDE list
                if (notificationFilter.Any(s => ruleName.Contains(s)))
                    return true;
                return false;
            }
            else
            {
                // EXCLUDE list
                if (CollectionHelpers.HasItems(exclusionNotificationFilter) && exclusionNotificationFilter.Any(s => ruleName.Contains(s)))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// The typed overloads all delegate to the string version, so the OrderBy lambdas above
        /// resolve by visitor type.
        /// </summary>
        private int GetNumericPart(SerializedRuleVisitor visitor)
        {
            return GetNumericPart(visitor.CheckId);
        }

        private int GetNumericPart(SerializedMetricVisitor visitor)
        {
            return GetNumericPart(visitor.CheckId);
        }

        private int GetNumericPart(SerializedInventoryVisitor visitor)
        {
            return GetNumericPart(visitor.CheckId);
        }

        private int GetNumericPart(SerializedDependencyVisitor visitor)
        {
            return GetNumericPart(visitor.CheckId);
        }

        private int GetNumericPart(SerializedVisitor visitor)
        {
            return GetNumericPart(visitor.CheckId);
        }

        #endregion

        #endregion

    }
}
