/*
 * Class attribute, repeatable, that links a type to a schema URL, with the title defaulting to the
 * URL.
 */
using System;

namespace OBNOZO.Sdk
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class SchemaUrlAttribute : Attribute
    {
        public string Url { get; set; }
        public string Title { get; set; }

        public SchemaUrlAttribute(string url)
        {
            Url = url;
            Title = url;
        }
    }
}
