/*
 * Defines the plain data shapes that a report view model passes to its pages: filter descriptors,
 * categories, dependency sections, targets, visitors and notifications, inspector rows and
 * inventory grid sections. Filterable turns an array of named filters into four integer arrays,
 * one for each filter kind, and CategoryViewModel gets that step through its constructor. The grid
 * and data containers create their lists up front so callers can add rows at once. The dependency
 * types hold their own fiPackage and fiDependencyType arrays, which stay null until a caller sets
 * them. AllData exposes its source file list and hierarchy node list through properties that
 * return the stored lists themselves.
 */
using System.Collections.Generic;
using System.Linq;
using System.Dynamic;
using System.Web.Script.Serialization;


namespace OBNOZO.Reports.Engine
{
    public partial class AnalysisResultReportViewModel : ReportViewModel
    {
        /// <summary>
        /// A named set of integer ids. Filterable matches Name against the fixed strings Package,
        /// Severity, Category and Element, so a filter with any other name is ignored there.
        /// </summary>
        public class Filter
        {
            public string Name { get; set; }
            public int[] Values { get; set; }
        }
        /// <summary>
        /// Base for rows that pages filter by package, severity, category and element. Every
        /// subclass must pass a filter array to its constructor, because this type has no
        /// parameterless constructor.
        /// </summary>
        public abstract class Filterable
        {
            public int[] fiPackage { get; set; }
            public int[] fiSeverity { get; set; }
            public int[] fiCategory { get; set; }
            public int[] fiElement { get; set; }
            /// <summary>
            /// Each array starts empty, so a filter kind missing from the input gives an empty
            /// array rather than null. The filter array itself must not be null, because Where
            /// throws on a null source.
            /// </summary>
            public Filterable(Filter[] filter)
            {
                fiPackage = new int[] { };
                fiSeverity = new int[] { };
                fiCategory = new int[] { };
                fiElement = new int[] { };
                // Names match exactly and case-sensitively, and if several filters share a name
                // only the first is used. For example, the input {Name = "severity", Values = [1,
                // 3]} sets fiSeverity to [1, 3] and leaves the other three arrays empty.
                var f1 = filter.Where(x => x.Name == "package").FirstOrDefault();
                if (f1 != null)
                {
                    // The Values array is stored as it is, not copied, so a matching filter whose
                    // Values is null leaves this array null.
                    fiPackage = f1.Values;
                }
                var f2 = filter.Where(x => x.Name == "severity").FirstOrDefault();
                if (f2 != null)
                {
                    fiSeverity = f2.Values;
                }
                var f3 = filter.Where(x => x.Name == "category").FirstOrDefault();
                if (f3 != null)
                {
                    fiCategory = f3.Values;
                }
                var f4 = filter.Where(x => x.Name == "visitor").FirstOrDefault();
                if (f4 != null)
                {
                    fiElement = f4.Values;
                }
            }
        }
        /// <summary>
        /// Gets its four filter arrays from the base constructor, and the caller sets id, Title and
        /// desc afterwards.
        /// </summary>
        public class CategoryViewModel : Filterable
        {
            public CategoryViewModel(Filter[] filter) : base(filter) { }
            public int id { get; set; }
            public string Title { get; set; }
            public string desc { get; set; }
        }
        public partial class AllData
        {
            /// <summary>
            /// Reads and writes the sourceFiles field directly, so the getter returns the stored
            /// list itself and the setter replaces it.
            /// </summary>
            public List<SourceFileViewModel> SourceFiles2
            { 
                get { return sourceFiles; }
                set { sourceFiles = value; }
            }
            /// <summary>
            /// Passes straight through to the hierarchyNodes field, the same way SourceFiles2 does.
            /// </summary>
            public List<SSOMHierarchyNode> TreeNodes
            {
                get { return hierarchyNodes; }
                set { hierarchyNodes = value; }
            }
        }
        public class DependencyData
        {
            public List<DependencySection> Sections { get; set; }
            public List<DependencyVisitor> Visitors3 { get; set; }
            public List<DependencyNotif> Notifications3 { get; set; }
            /// <summary>
            /// All three lists start empty, so a caller can add sections, visitors and
            /// notifications without null checks.
            /// </summary>
            public DependencyData()
            {
                Sections = new List<DependencySection>();
                Visitors3 = new List<DependencyVisitor>();
                Notifications3 = new List<DependencyNotif>();
            }
        }
        /// <summary>
        /// Unlike CategoryViewModel, this type does not derive from Filterable, so its fiPackage
        /// and fiDependencyType arrays are null until assigned.
        /// </summary>
        public class DependencyCategory
        {
            public int id { get; set; }
            public string Title { get; set; }
            public string desc { get; set; }
            public int[] fiPackage { get; set; }
            public int[] fiDependencyType { get; set; }
        }
        public class DependencyGrid
        {
            public List<DependencyCategory> Categories3 { get; set; }
            public List<DependencyTarget> Targets { get; set; }
            public List<DependencyNotification> Notifications4 { get; set; }
            /// <summary>
            /// The lists start empty, so a grid with no categories, targets or notifications holds
            /// empty lists rather than nulls.
            /// </summary>
            public DependencyGrid()
            {
                Categories3 = new List<DependencyCategory>();
                Targets = new List<DependencyTarget>();
                Notifications4 = new List<DependencyNotification>();
            }
        }
        /// <summary>
        /// Count3 and ItemCount are plain settable integers; nothing in this type computes them or
        /// keeps them in step with any list.
        /// </summary>
        public class DependencySection
        {
            public int id { get; set; }
            public string ti { get; set; }
            public string desc { get; set; }
            public int Count3 { get; set; }
            public int ItemCount { get; set; }
            public int[] fiPackage { get; set; }
            public int[] fiDependencyType { get; set; }
        }
        public class DependencyTarget
        {
            public int id { get; set; }
            public string Title { get; set; }
            public int CategoryId { get; set; }
            public int[] fiPackage { get; set; }
            public int[] fiDependencyType { get; set; }
        }
        /// <summary>
        /// CategoryId and Count4 are stored as given; nothing here checks them against a
        /// DependencyCategory or counts any rows.
        /// </summary>
        public class DependencyVisitor
        {
            public int id { get; set; }
            public int CategoryId { get; set; }
            public string Title { get; set; }
            public string Channel { get; set; }
            public string desc { get; set; }
            public int Count4 { get; set; }
            public int[] fiPackage { get; set; }
            public int[] fiDependencyType { get; set; }
        }
        /// <summary>
        /// Holds only plain values. Nothing in this type checks that VisitorId, SourceId or
        /// TargetId match the id of any other row.
        /// </summary>
        public class DependencyNotif
        {
            public string Location { get; set; }
            public string Package2 { get; set; }
            public string Detail { get; set; }
            public int VisitorId { get; set; }
            public string Message { get; set; }
            public string PackageName2 { get; set; }
            public int Count2 { get; set; }
            public int[] fiPackage { get; set; }
            public string Relation { get; set; }
            public int[] fiDependencyType { get; set; }
            public int id { get; set; }
            public int SourceId { get; set; }
            public string SourceTitle { get; set; }
            public string SourceType { get; set; }
            public int TargetId { get; set; }
            public string TargetTitle { get; set; }
            public string TargetType { get; set; }
        }
        /// <summary>
        /// TargetIndex and CategoryId are plain integers that the caller fills in, and nothing here
        /// checks them against the Targets or Categories3 lists of a DependencyGrid.
        /// </summary>
        public class DependencyNotification
        {
            public int CategoryId { get; set; }
            public int TargetIndex { get; set; }
            public string SourceType { get; set; }
            public string SourceName { get; set; }
            public string Relation { get; set; }
            public string TargetTitle { get; set; }
            public string TargetName { get; set; }
            public string Change { get; set; }
            public string desc { get; set; }
            public string SourcePackage { get; set; }
            public string Location { get; set; }
            public string Package3 { get; set; }
            public string Detail { get; set; }
            public int[] fiPackage { get; set; }
            public int[] fiDependencyType { get; set; }
        }
        public class DependencyInspectorData
        {
            public List<DependencyInspectorNotification> Notifications5 { get; set; }
            public List<HierarchyNode> TreeNodes { get; set; }
            /// <summary>
            /// Only Notifications5 is created here, so TreeNodes stays null until a caller assigns
            /// it.
            /// </summary>
            public DependencyInspectorData()
            {
                Notifications5 = new List<DependencyInspectorNotification>();
            }
        }
        /// <summary>
        /// Names the source and the target by category, display name, element type, id and package,
        /// all as strings, with three flags that the caller sets.
        /// </summary>
        public class DependencyInspectorNotification
        {
            public string DependencyType { get; set; }
            public string SourceCategory { get; set; }
            public string SourceDisplayName { get; set; }
            public string SourceElementType { get; set; }
            public string SourcePackageName { get; set; }
            public string SourceElementId { get; set; }
            public string Relationsship { get; set; }
            public string TargetCategory { get; set; }
            public string TargetDisplayName { get; set; }
            public string TargetElementType { get; set; }
            public string TargetElementId { get; set; }
            public string TargetPackageName { get; set; }
            public bool IsSharePoint { get; set; }
            public bool IsExternal { get; set; }
            public bool IsCrossPackage { get; set; }
        }
        public partial class InventoryGridSection
        {
            /// <summary>
            /// Each public property below reads and writes one of these fields directly: id maps to
            /// sectionId, ti to title, desc to description and ItemCount to itemCount.
            /// </summary>
            private int sectionId;
            private string title;
            private string description;
            private int itemCount;
            private int number;
            private int[] filterIds;
            public int id
            {
                get { return sectionId; }
                set { sectionId = value; }
            }
            public string ti
            {
                get { return title; }
                set { title = value; }
            }
            public string desc
            {
                get { return description; }
                set { description = value; }
            }
            public int ItemCount
            {
                get { return itemCount; }
                set { itemCount = value; }
            }
        }
        public class InventoryField
        {
            public string Name { get; set; }
            public string Title { get; set; }
        }
        public class InventoryGrid
        {
            public List<InventoryGridSection> Sections { get; set; }
            public List<InventoryVisitor> Visitors4 { get; set; }
            public List<InventoryNotif> Notifications6 { get; set; }
            /// <summary>
            /// Creates the sections, visitors and notifications lists empty, as DependencyData
            /// does, so a new grid can take rows at once without null checks.
            /// </summary>
            public InventoryGrid()
            {
                Sections = new List<InventoryGridSection>();
                Visitors4 = new List<InventoryVisitor>();
                Notifications6 = new List<InventoryNotif>();
            }
        }
    }
}
