/*
 * Attribute for visitor group classes that carries a category and a description; subclasses do not
 * inherit it.
 */
using System;

namespace OBNOZO.Sdk
{
    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public class VisitorGroupMetadataAttribute : Attribute
    {
        public string Category { get; set; }
        public string Description { get; set; }
    }
}
