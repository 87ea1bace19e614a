/*
 * Holds one statistics record that combines package, visitor and category names, element type,
 * check ID, severity and a count. All members are plain settable values with no checks, filled in
 * by whoever builds the statistics.
 */
namespace OBNOZO.Reports.Engine
{
    public class StatisticsDataViewModel
    {
        private string _packageName;
        private string _visitorName;
        private string _visitorCategoryName;
        private int _severity;
        private int _count;
        private string _elementType;
        private string _checkId;
        private int _package;

        public StatisticsDataViewModel() 
        {
        }

        public string PackageName
        {
            get { return _packageName; }
            set { _packageName = value; }
        }

        public string VisitorName
        {
            get { return _visitorName; }
            set { _visitorName = value; }
        }

        public string VisitorCategoryName
        {
            get { return _visitorCategoryName; }
            set { _visitorCategoryName = value; }
        }

        /// <summary>
        /// Severity is stored as a number here, while SeverityCategory and the comparison view
        /// models carry severity as a string.
        /// </summary>
        public int Severity
        {
            get { return _severity; }
            set { _severity = value; }
        }

        public int Count
        {
            get { return _count; }
            set { _count = value; }
        }

        public string ElementType
        {
            get { return _elementType; }
            set { _elementType = value; }
        }

        public string CheckId
        {
            get { return _checkId; }
            set { _checkId = value; }
        }

        /// <summary>
        /// Package is a number kept separately from PackageName, and nothing in this class links
        /// the two.
        /// </summary>
        public int Package
        {
            get { return _package; }
            set { _package = value; }
        }
    }
}
