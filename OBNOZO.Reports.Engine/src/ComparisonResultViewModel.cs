/*
 * Builds the data behind a comparison summary that follows several applications across their
 * analysis runs. GetSummaryGrid walks each application's compared results and takes the latest
 * run's counts and their change from the run before. It also adds one total per run for a
 * sparkline and returns the grid as JSON through ToJSON. The nested SummaryGrid and
 * SummaryGridApplication classes only give that JSON its shape. The remaining properties return
 * fixed values, and the setter of SectionIndex discards what it is given.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using OBNOZO.Sdk.Reports;
using OBNOZO.Engine.PortableSerializer;
using System.Web.Script.Serialization;

namespace OBNOZO.Reports.Engine
{
    public class ComparisonResultViewModel : ReportViewModel
    {
        /// <summary>
        /// Set once by either constructor and read only by GetSummaryGrid.
        /// </summary>
        OBNOZOComparisonSummaryResult _obnoZoAnalysisResult;

        public class SummaryGrid
        {
            public SummaryGrid()
            {
                apps = new List<SummaryGridApplication>();
            }

            List<SummaryGridApplication> _apps;
            public List<SummaryGridApplication> apps
            {
                get { return _apps; }
                set { _apps = value; }
            }
        }

        public class SummaryGridApplication
        {
            public SummaryGridApplication()
            {
            }

            string _applicationName, _analysisDate;
            /// <summary>
            /// The dif fields and CriticalWarningsDifference hold the latest minus the previous run
            /// for the matching count, so a negative value means the count went down.
            /// </summary>
            int _criticalErrors, _cedif, _errors, _erdif, _criticalWarnings, _criticalWarningsDifference, _warnings, _wadif, _packages, _padif;
            /// <summary>
            /// One total per compared run, in the order the runs are stored.
            /// </summary>
            int[] _sparkl;

            public string ApplicationName
            {
                get { return _applicationName; }
                set { _applicationName = value; }
            }

            public string AnalysisDate
            {
                get { return _analysisDate; }
                set { _analysisDate = value; }
            }

            public int CriticalErrors
            {
                get { return _criticalErrors; }
                set { _criticalErrors = value; }
            }

            public int Errors
            {
                get { return _errors; }
                set { _errors = value; }
            }

            public int CriticalWarnings
            {
                get { return _criticalWarnings; }
                set { _criticalWarnings = value; }
            }

            public int Warnings
            {
                get { return _warnings; }
                set { _warnings = value; }
            }

            public int Packages
            {
                get { return _packages; }
                set { _packages = value; }
            }

            public int cedif
            {
                get { return _cedif; }
                set { _cedif = value; }
            }

            public int erdif
            {
                get { return _erdif; }
                set { _erdif = value; }
            }

            public int CriticalWarningsDifference
            {
                get { return _criticalWarningsDifference; }
                set { _criticalWarningsDifference = value; }
            }

            public int wadif
            {
                get { return _wadif; }
                set { _wadif = value; }
            }

            public int padif
            {
                get { return _padif; }
                set { _padif = value; }
            }

            public int[] sparkl
            {
                get { return _sparkl; }
                set { _sparkl = value; }
            }
        }

        /// <summary>
        /// Both constructors store the same result; they differ only in whether the base receives
        /// the whole report or one section.
        /// </summary>
        public ComparisonResultViewModel(OBNOZOComparisonSummaryResult obnoZoComparisonResult, IReport report, IReportToGenerate reportToGenerate)
            : base(report, reportToGenerate)
        {
            _obnoZoAnalysisResult = obnoZoComparisonResult;

        }

        public ComparisonResultViewModel(OBNOZOComparisonSummaryResult obnoZoComparisonResult, IReportSection reportSection, IReportToGenerate reportToGenerate)
            : base(reportSection, reportToGenerate)
        {
            _obnoZoAnalysisResult = obnoZoComparisonResult;

        }

        /// <summary>
        /// Always false here, so HasActivationIssueString is always the lower-case text "false".
        /// </summary>
        public bool HasActivationIssue
        {
            get
            {
                return false;
            }
        }

        public string HasActivationIssueString
        {
            get
            {
                return HasActivationIssue.ToString().ToLower();
            }
        }

        public string ChallengeCode
        {
            get
            {
                return string.Empty;
            }
        }

        public string ActivationString
        {
            get
            {
                return string.Empty;
            }
        }

        public override int SectionIndex
        {
            get
            {
                return 10;
            }
            // Assignments are ignored; reads always give 10.
            set
            {

            }
        }

        public override string SectionHeaderInfo
        {
            get
            {
                return string.Empty;
            }
        }

        public override int ExceptionsCount
        {
            get
            {
                return 10;
            }
        }

        public override string ColorMain
        {
            get
            {
                return string.Empty;
            }
        }

        public string GetSummaryGrid
        {
            get
            {
                SummaryGrid s = new SummaryGrid();
                // Every application gets a row, even one with no compared runs; its name is then
                // set, its counts and differences stay 0, and AnalysisDate stays null.
                foreach (var item in _obnoZoAnalysisResult.ApplicationResults)
                {
                    var a = new SummaryGridApplication();
                    s.apps.Add(a);
                    a.ApplicationName = item.ApplicationName;

                    // The last stored run supplies the counts and the date shown for the
                    // application.
                    var last = item.ComparedAnalysisResults.LastOrDefault();

                    if (last != null)
                    {
                        // In a custom format the slash stands for the current culture's date
                        // separator, so the text can differ between machines.
                        a.AnalysisDate = last.AnalysisDate.ToString("dd/MM/yyyy");
                        a.CriticalErrors = last.NumberOfCriticalErrors;
                        a.Errors = last.NumberOfErrors;
                        a.CriticalWarnings = last.NumberOfCriticalWarnings;
                        a.Warnings = last.NumberOfWarnings;
                        a.Packages = last.NumberOfPackages;

                        // Differences start at 0, so an application with only one run shows no
                        // change.
                        a.cedif = 0;
                        a.erdif = 0;
                        a.CriticalWarningsDifference = 0;
                        a.wadif = 0;
                        a.padif = 0;

                        // Reversing and skipping one yields the second-to-last run, or null when
                        // there are fewer than two runs.
                        var otherLast = Enumerable.Reverse(item.ComparedAnalysisResults).Skip(1).Take(1).FirstOrDefault();
                        if (otherLast != null)
                        {
                            // For example, 3 critical errors now and 5 in the run before give
                            // cedif = 3 - 5 = -2.
                            a.cedif = last.NumberOfCriticalErrors - otherLast.NumberOfCriticalErrors;
                            a.erdif = last.NumberOfErrors - otherLast.NumberOfErrors;
                            a.CriticalWarningsDifference = last.NumberOfCriticalWarnings - otherLast.NumberOfCriticalWarnings;
                            a.wadif = last.NumberOfWarnings - otherLast.NumberOfWarnings;
                            a.padif = last.NumberOfPackages - otherLast.NumberOfPackages;
                        }
                    }

                    List<int> l = new List<int>();
                    foreach (var item2 in item.ComparedAnalysisResults)
                    {
                        // The total adds critical errors, errors, critical warnings and warnings
                        // but leaves out packages; a run with 1, 2, 0 and 4 contributes 7.
                        int i = 0;
                        i += item2.NumberOfCriticalErrors;
                        i += item2.NumberOfErrors;
                        i += item2.NumberOfCriticalWarnings;
                        i += item2.NumberOfWarnings;

                        l.Add(i);
                    }
                    a.sparkl = l.ToArray();

                }

                // Serialises the finished grid, which is rebuilt on every read of this property.
                return ToJSON(s);
            }
        }

        public string GetSummaryChart
        {
            get
            {
                return "Not available";
            }
        }
    }
}
