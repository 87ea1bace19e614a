/*
 * Builds a namespace-prefixed XPath string for an object from the XPathAttribute values declared
 * on its runtime type. When a type declares several paths, the parent element's paths pick the one
 * that contains a parent path. An optional property is then appended as a child element, a
 * predicate or an attribute.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace OBNOZO.Sdk
{
    public static class XPathGenerator
    {
        public static string GetXPath(object target, string property, object parentElement = null)
        {
            var xPath = GetXPathInternal(target, parentElement);
            // Every "/" gets the "ns:" prefix, so "/Elements/Field" becomes
            // "/ns:Elements/ns:Field". The property is appended after this step, so only its own
            // leading slash is prefixed.
            xPath = xPath.Replace("/", "/ns:");
            if (!String.IsNullOrEmpty(property))
            {
                // "/Title" appends "/ns:Title", "[@ID='1']" is appended unchanged, and "Name"
                // appends "/@Name". With no match the path is empty, and only the property part
                // remains.
                if (property.StartsWith("/"))
                    xPath += "/ns:" + property.Substring(1);
                else if (property.StartsWith("[@"))
                    xPath += property;
                else xPath += "/@" + property;
            }
            return xPath;
        }

        private static string GetXPathInternal(object target, object parentElement)
        {
            var xpaths = GetXPathsInternal(target).ToList();
            // Returns "" when the type has no XPath attributes, or has several and no parent is
            // given or none of them contains a parent path.
            if (xpaths.Any())
            {
                if (xpaths.Count == 1)
                    return xpaths.FirstOrDefault();
                if (parentElement != null)
                {
                    var parentXPaths = GetXPathsInternal(parentElement).ToList();
                    foreach (var xpath in xpaths)
                    {
                        foreach (var parentXPath in parentXPaths)
                        {
                            // Uses substring containment, so the first declared path containing
                            // any parent path wins.
                            if (xpath.Contains(parentXPath))
                                return xpath;
                        }
                    }
                }

            }
            return "";
        }

        private static IEnumerable<string> GetXPathsInternal(object target)
        {
            // Reads only attributes declared directly on the runtime type, not inherited ones.
            var xpaths = target.GetType().GetCustomAttributes(typeof(XPathAttribute), false);
            foreach (var tmp in xpaths)
            {
                string xpath = ((XPathAttribute)tmp).XPath;
                yield return xpath;
            }
        }
    }
}
