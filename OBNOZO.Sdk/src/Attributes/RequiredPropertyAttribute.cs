/*
 * Marker attribute for properties; it holds no data, and only its presence counts.
 */
using System;

namespace OBNOZO.Sdk.Attributes
{
    [AttributeUsage(AttributeTargets.Property)]
    public class RequiredPropertyAttribute : Attribute
    {
        public RequiredPropertyAttribute()
        {
        }
    }
}
