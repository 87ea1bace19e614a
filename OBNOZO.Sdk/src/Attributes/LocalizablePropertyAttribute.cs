/*
 * Marker attribute for properties with no data; only its presence on a property matters.
 */
using System;

namespace OBNOZO.Sdk.Attributes
{
    [AttributeUsage(AttributeTargets.Property)]
    public class LocalizablePropertyAttribute : Attribute
    {
        public LocalizablePropertyAttribute()
        {
        }
    }
}
