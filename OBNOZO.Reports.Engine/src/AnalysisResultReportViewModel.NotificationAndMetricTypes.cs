/*
 * Plain data classes, nested in the report view model, that hold what the report shows: findings
 * with their name-value properties, packages, severities, a tree of hierarchy nodes, source lines,
 * and rows, sections and chart values for the inventory and metric grids. They contain no logic
 * beyond property storage. Some constructors pass a filter array to the base class, and others
 * start their lists empty. Many row types carry a Number and an integer array named fiPackage,
 * chart values are grouped into entries, and entries are grouped into chart data. Callers fill the
 * objects after construction, so any property left unset keeps its default of zero, false or null.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace OBNOZO.Reports.Engine
{
    public partial class AnalysisResultReportViewModel : ReportViewModel
    {
        /// <summary>
        /// Finding row whose only constructor takes a Filter array and hands it straight to the
        /// Filterable base without doing anything else.
        /// </summary>
        public class NotifViewModel : Filterable
        {
            public NotifViewModel(Filter[] filter) : base(filter) { }
            public int Id { get; set; }
            public string Message { get; set; }
            public int ParentId { get; set; }
            public int Rank { get; set; }
            public int Sequence { get; set; }
            public int SortOrder { get; set; }
            public int LineNumber { get; set; }
            public int StartLine { get; set; }
            public int SubSeverity { get; set; }
            public string Category3 { get; set; }
            public string PackageName5 { get; set; }
            public string Description { get; set; }
            public string Title { get; set; }
            public string Label { get; set; }
            public int Element { get; set; }
            /// <summary>
            /// Properties is never initialized here, so it stays null until a caller assigns a
            /// list.
            /// </summary>
            public List<NotificationProperty> Properties { get; set; }
            public int TargetId { get; set; }
        }

        /// <summary>
        /// Extra detail attached to a finding; Value is always held as a string whatever Type says,
        /// and IsDeprecated is a plain flag with no effect inside this class.
        /// </summary>
        public class NotificationProperty
        {
            public string Name { get; set; }
            public string Value { get; set; }
            public bool IsDeprecated { get; set; }
            public string Type { get; set; }
        }

        /// <summary>
        /// Like NotifViewModel, its only constructor passes the filter array to the base, and it
        /// adds nothing beyond Id and Title.
        /// </summary>
        public class PackageViewModel : Filterable
        {
            public PackageViewModel(Filter[] filter) : base(filter) { }
            public int Id { get; set; }
            public string Title { get; set; }
        }

        /// <summary>
        /// Severity entry that, unlike the finding and package models, has no base class and no
        /// constructor argument.
        /// </summary>
        public class SevViewModel
        {
            public int Id { get; set; }
            public string Title { get; set; }
            public string Description { get; set; }
        }

        /// <summary>
        /// Tree node whose nesting comes only from childs holding further nodes; Level is stored as
        /// given, and nothing here keeps it in step with the node's actual depth.
        /// </summary>
        public class SSOMHierarchyNode
        {
            public bool IsPinned { get; set; }
            public string Title { get; set; }
            public string Type { get; set; }
            public string Kind { get; set; }
            public int Id { get; set; }
            /// <summary>
            /// childs is never initialized, so a leaf may hold null rather than an empty list, and
            /// code walking the tree must handle both.
            /// </summary>
            public List<SSOMHierarchyNode> childs { get; set; }
            public string Description { get; set; }
            public string FilePath { get; set; }
            public int Level { get; set; }
        }

        public partial class SourceFileLineViewModel
        {
            /// <summary>
            /// Each property below reads and writes one of these backing fields directly with no
            /// checks, so Line, Number, Height and Index default to zero and Source to null.
            /// </summary>
            private int line;
            private string source;
            private int number;
            private int[] scopeIds;
            private int height;
            private int index;
            private string lineText;

            public int Line
            {
                get { return line; }
                set { line = value; }
            }
            public string Source
            {
                get { return source; }
                set { source = value; }
            }
            public int Number
            {
                get { return number; }
                set { number = value; }
            }
            /// <summary>
            /// The setter stores the array reference it receives, so later changes to that array
            /// show through ScopeIds.
            /// </summary>
            public int[] ScopeIds
            {
                get { return scopeIds; }
                set { scopeIds = value; }
            }
            public int Height
            {
                get { return height; }
                set { height = value; }
            }
            public int Index
            {
                get { return index; }
                set { index = value; }
            }
        }

        public class InventoryVisitor
        {
            /// <summary>
            /// props starts as an empty list so fields can be added at once; the public setter can
            /// still replace it, including with null.
            /// </summary>
            public InventoryVisitor()
            {
                props = new List<InventoryField>();
            }
            public int Id { get; set; }
            public int Count5 { get; set; }
            public string Title { get; set; }
            public string Channel { get; set; }
            public string Description { get; set; }
            public int Number { get; set; }
            public int[] fiPackage { get; set; }
            public List<InventoryField> props { get; set; }
        }

        public partial class InventoryGridSection
        {
            /// <summary>
            /// Number and fiPackage read and write the fields number and filterIds, so the public
            /// name fiPackage differs from the field it stores into.
            /// </summary>
            public int Number
            {
                get { return number; }
                set { number = value; }
            }
            public int[] fiPackage
            {
                get { return filterIds; }
                set { filterIds = value; }
            }
        }


        public class InventoryNotif
        {
            /// <summary>
            /// props starts empty, so properties can be added without a null check.
            /// </summary>
            public InventoryNotif()
            {
                props = new List<InventoryProperty>();
            }
            public string Label { get; set; }
            public string Title { get; set; }
            public string Description { get; set; }
            public int Rank { get; set; }
            public string Message { get; set; }
            public string PackageName3 { get; set; }
            public int Number { get; set; }
            public int[] fiPackage { get; set; }
            public List<InventoryProperty> props { get; set; }
            /// <summary>
            /// Detail0 to Detail10 give eleven fixed string slots rather than a list, so a row
            /// holds at most eleven details, and each unused slot stays null.
            /// </summary>
            public string Detail0 { get; set; }
            public string Detail1 { get; set; }
            public string Detail2 { get; set; }
            public string Detail3 { get; set; }
            public string Detail4 { get; set; }
            public string Detail5 { get; set; }
            public string Detail6 { get; set; }
            public string Detail7 { get; set; }
            public string Detail8 { get; set; }
            public string Detail9 { get; set; }
            public string Detail10 { get; set; }

        }
        public class InventoryProperty
        {
            public string Name { get; set; }
            public string Value { get; set; }
        }

        public class MetricField
        {
            public string Name { get; set; }
            public string Title { get; set; }
        }

        public class MetricGridSection
        {
            public int Id { get; set; }
            public string Title { get; set; }
            public string Description { get; set; }
            public int Count6 { get; set; }
            public int Number { get; set; }
            public int[] fiPackage { get; set; }
        }

        public class MetricVisitor
        {
            public int Id { get; set; }
            public int Count7 { get; set; }
            public string Title { get; set; }
            public string Channel { get; set; }
            public string Description { get; set; }
            public int Number { get; set; }
            public int[] fiPackage { get; set; }
        }

        /// <summary>
        /// One chart point; Package is a single int here, while grid rows carry the fiPackage
        /// array. ChartId also appears on MetricChartEntry, and nothing in these classes keeps the
        /// two equal, so the code that fills them must do so.
        /// </summary>
        public class MetricValue
        {
            public string Category2 { get; set; }
            public int ParentId { get; set; }
            public string Path { get; set; }
            public string Severity2 { get; set; }
            public string Element { get; set; }
            public string Message { get; set; }
            public int Number { get; set; }
            public int ChartId { get; set; }
            public int Package { get; set; }
            public int SortOrder { get; set; }
            public string Channel { get; set; }
        }

        /// <summary>
        /// Same shape as InventoryNotif but without props or the Detail slots.
        /// </summary>
        public class MetricNotif
        {
            public string Label { get; set; }
            public string Title { get; set; }
            public string Description { get; set; }
            public int Rank { get; set; }
            public string Message { get; set; }
            public string PackageName4 { get; set; }
            public int Number { get; set; }
            public int[] fiPackage { get; set; }
        }

        public class MetricEntry
        {
            public string Name { get; set; }
            public int Value { get; set; }
        }

        public class MetricChartEntry
        {
            /// <summary>
            /// Values starts as an empty list, so points can be added directly after construction.
            /// </summary>
            public MetricChartEntry()
            {
                Values = new List<MetricValue>();
            }
            public string Title { get; set; }
            public List<MetricValue> Values { get; set; }
            public int ChartId { get; set; }
            public string Type { get; set; }
            public int Id { get; set; }
            public string Description { get; set; }

        }

        public class MetricChartData
        {
            /// <summary>
            /// Entries starts empty, completing the nesting of chart data, then entries, then
            /// values, with each level ready for Add.
            /// </summary>
            public MetricChartData()
            {
                Entries = new List<MetricChartEntry>();
            }
            public List<MetricChartEntry> Entries { get; set; }

        }

        public class MetricGrid
        {
            /// <summary>
            /// All three lists start empty and are independent of each other. Nothing here links a
            /// visitor or notification to a section, so any grouping has to come from the Number
            /// and fiPackage values that each row carries.
            /// </summary>
            public MetricGrid()
            {
                Sections = new List<MetricGridSection>();
                Visitors5 = new List<MetricVisitor>();
                Notifications7 = new List<MetricNotif>();
            }
            public List<MetricGridSection> Sections { get; set; }
            public List<MetricVisitor> Visitors5 { get; set; }
            public List<MetricNotif> Notifications7 { get; set; }

        }
    }
}
