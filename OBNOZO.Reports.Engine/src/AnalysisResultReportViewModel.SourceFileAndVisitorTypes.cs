/*
 * Nested data holders for an analysis-result report, declared inside a partial
 * AnalysisResultReportViewModel: analyzed source files with their lines, one rule's description
 * and findings, and chart summary rows. The constructors create list members empty, so callers can
 * add to them without null checks. SummaryChartData works differently from the others: its
 * properties are read-only, and values go in through internal setter methods, so only code in the
 * same assembly can fill a row.
 */
using System.Collections.Generic;
using OBNOZO.Engine.PortableSerializer;
using OBNOZO.Sdk;

namespace OBNOZO.Reports.Engine
{
    public partial class AnalysisResultReportViewModel : ReportViewModel
    {
        #region Inner Classes
        /// <summary>
        /// One analyzed file; Size is stored apart from Lines and is never computed from the line
        /// count here.
        /// </summary>
        public class SourceFileViewModel
        {
            public int id { get; set; }
            public string FileName { get; set; }
            public List<SourceFileLineViewModel> Lines { get; set; }

            public SourceFileViewModel()
            {
                // Starts empty rather than null, so lines can be appended straight after
                // construction.
                this.Lines = new List<SourceFileLineViewModel>();
            }
            public int Size { get; set; }
        }
        public partial class SourceFileLineViewModel
        {
            /// <summary>
            /// Reads and writes lineText, a field declared in another part of this partial class.
            /// </summary>
            public string Text
            {
                get { return lineText; }
                set { lineText = value; }
            }

        }
        /// <summary>
        /// One rule's descriptive text and findings; the filter array is handed to the Filterable
        /// base unchanged.
        /// </summary>
        public class VisitorViewModel : Filterable
        {


            #region Public Members

            public int id { get; set; }

            public int Category4 { get; set; }

            public int Severity3 { get; set; }
            #endregion
            public string Chapter { get; set; }

            public string Title { get; set; }

            public string desc { get; set; }

            public string Recommendation { get; set; }

            public string Remarks { get; set; }

            public string Analysis { get; set; }

            public string Author { get; set; }

            public string Help { get; set; }

            /// <summary>
            /// Not set by the constructor, so it stays null until assigned.
            /// </summary>
            public SerializedExternalLink[] Links { get; set; }

            public List<InventoryProperty> props { get; set; }

            public int Column { get; set; }

            public bool Exported { get; set; }

            public string ExportWarning { get; set; }

            public string Target { get; set; }

            #region c'tor
            public VisitorViewModel(Filter[] filter)
                : base(filter)
            {

                // Only props is created here; Links and all strings remain null.
                this.props = new List<InventoryProperty>();
            }
            #endregion
        }


        /// <summary>
        /// One summary count keyed by category, package, element type and severity, each number
        /// paired with its display name where one exists.
        /// </summary>
        public class SummaryChartData
        {
            #region Private Members

            private int category;
            private string categoryName;
            private int count;
            private string elementType;
            private int package;
            private string packageName;
            private int severity;

            #endregion

            #region Ctor

            public SummaryChartData()
            {

            }
            #endregion

            #region Public Members

            public int Category { get { return category; } }

            /// <summary>
            /// Internal setters keep rows read-only outside this assembly while the getters stay
            /// public for the report.
            /// </summary>
            internal void SetCategory(int value) { category = value; }

            public string CategoryName { get { return categoryName; } }

            internal void SetCategoryName(string value) { categoryName = value; }

            public int Count { get { return count; } }

            internal void SetCount(int value) { count = value; }

            public string ElementType { get { return elementType; } }

            internal void SetElementType(string value) { elementType = value; }

            public int Package { get { return package; } }

            internal void SetPackage(int value) { package = value; }

            public string PackageName { get { return packageName; } }

            internal void SetPackageName(string value) { packageName = value; }

            public int Severity { get { return severity; } }

            internal void SetSeverity(int value) { severity = value; }

            #endregion
        }



        #endregion
    }
}
