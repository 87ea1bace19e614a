/*
 * Repeatable class attribute holding an XPath, with an optional namespace, that XPathGenerator
 * reads.
 */
using System;

namespace OBNOZO.Sdk
{
    [AttributeUsage(AttributeTargets.Class,AllowMultiple = true)]
    public class XPathAttribute:Attribute
    {
        public string Namespace { get; set; }
        public string XPath { get; set; }

        public XPathAttribute(string xpath)
        {
            XPath = xpath;
        }
    }
}
