/*
 * Carries counts for one severity within a category and turns them into a rounded percentage
 * string and a sort key. Severity is fixed at construction, and callers set the other values.
 */
using System;
using OBNOZO.Engine.PortableSerializer;

namespace OBNOZO.Reports.Engine
{
    public class SeverityCategory
    {
        private string _severity;
        private string _displayName;
        private string _description;
        private int _count;
        private int _allCount;
        private int _orderID;

        public SeverityCategory(string sev)
        {
            setSeverity(sev);
        }
        public string Severity
        {
            get { return _severity; }
        }
        void setSeverity(string value)
        {
            _severity = value;
        }

        public string DisplayName
        {
            get { return _displayName; }
            set { _displayName = value; }
        }

        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }

        public int Count
        {
            get { return _count; }
            set { _count = value; }
        }

        public int AllCount
        {
            get { return _allCount; }
            set { _allCount = value; }
        }

        public int OrderID
        {
            get { return _orderID; }
            set { _orderID = value; }
        }

        public string Percentage
        {
            get
            {
                if (AllCount == 0)
                {
                    return "-";
                }
                // The two factors of 100 cancel, giving Count / AllCount * 100. Math.Round rounds
                // halves to even, so 3 of 8 (37.5) shows "38%" but 1 of 8 (12.5) shows "12%".
                return ((int)Math.Round((this.Count * 100.0) / (this.AllCount * 100.0) * 100)).ToString() + "%";
            }
        }

        public int SeverityOrderID
        {
            get
            {
                // Severity must be a member name or number of SerializedNotificationSeverity,
                // matched case-sensitively, or Enum.Parse throws. The result is the member's
                // numeric value.
                SerializedNotificationSeverity? sev = Enum.Parse(typeof(SerializedNotificationSeverity), this.Severity) as SerializedNotificationSeverity?;
                if (sev.HasValue)
                {
                    return (int)sev;
                }
                return 0;
            }
        }
         
    }

}
