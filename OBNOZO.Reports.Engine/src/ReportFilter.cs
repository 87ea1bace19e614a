/*
 * Holds one report filter as plain data: an ID, a display name, a tooltip and its selectable
 * values.
 */
using System.Collections.Generic;

namespace OBNOZO.Reports.Engine
{
    public class ReportFilter
    {
        private string filterID;

        public string FilterID
        {
            get { return filterID; }
            set { filterID = value; }
        }
        private string filterName;

        public string FilterName
        {
            get { return filterName; }
            set { filterName = value; }
        }
        private string tooltip;

        public string Tooltip
        {
            get { return tooltip; }
            set { tooltip = value; }
        }
        private IEnumerable<FilterValue> filterValues;

        /// <summary>
        /// Stores the assigned sequence as is, so a lazy query assigned here is re-evaluated on
        /// each enumeration.
        /// </summary>
        public IEnumerable<FilterValue> FilterValues
        {
            get { return filterValues; }
            set { filterValues = value; }
        }
    }
}
