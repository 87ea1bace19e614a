/*
 * Marks a property with a display name for JSON output. It applies to properties only and is not
 * inherited.
 */
using System;

namespace OBNOZO.Reports.Engine
{
    [AttributeUsage(AttributeTargets.Property, Inherited = false)]
    public class JsonSerializationAttribute : Attribute
    {
        private string _displayName;

        public string DisplayName
        {
            get { return _displayName; }
            set { _displayName = value; }
        }
    }
}
