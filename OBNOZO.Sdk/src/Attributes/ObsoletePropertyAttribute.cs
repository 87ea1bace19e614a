/*
 * Marks a property as obsolete, with an optional message; the parameterless constructor leaves
 * Message null.
 */
using System;

namespace OBNOZO.Sdk.Attributes
{
    [AttributeUsage(AttributeTargets.Property)]
    public class ObsoletePropertyAttribute : Attribute
    {
        public ObsoletePropertyAttribute()
        {
        }

        public ObsoletePropertyAttribute(string message)
        {
            Message = message;
        }

        public string Message { get; set; }
    }
}
