/*
 * Summarises one severity across the whole result, with its own counts and a per-category
 * breakdown as SeverityCategory items supplied by the caller.
 */
using System;
using System.Collections.Generic;

namespace OBNOZO.Reports.Engine
{
    public class SeverityViewModel 
    {
        private string _name;
        private string _displayName;
        private string _description;
        private int _count;
        private int _allCount;
        private List<SeverityCategory> _categories;

        public SeverityViewModel() 
        {
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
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

        public string Percentage
        {
            get {
                if (AllCount == 0)
                {
                    return "-";
                }
                // Uses the same calculation as SeverityCategory.Percentage: Count / AllCount * 100
                // rounded half to even, so 5 of 20 gives "25%", and "-" is returned when AllCount
                // is zero.
                return ((int) Math.Round((this.Count * 100.0) / (this.AllCount * 100.0) * 100)).ToString() + "%";
            }
        }

        /// <summary>
        /// Null until a caller assigns a list, and the list is stored by reference.
        /// </summary>
        public List<SeverityCategory> Categories 
        {
            get { return _categories; }
            set
            {
                _categories = value;
            }
        }
    }
}
