/*
 * Looks a built-in SharePoint element up in the SharePoint configuration embedded in this assembly
 * (InventoryResources) and returns the values of the named attributes of the first element that an
 * XPath query selects.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.XPath;

namespace OBNOZO.Inventory
{
    internal static class SharePointDependencyHelper
    {
        private static readonly Lazy<XPathDocument> Configuration = new Lazy<XPathDocument>(() => new XPathDocument(new StringReader(InventoryResources.SharepointConfiguration14)));

        /// <summary>
        /// Returns the values of the attributes of the first element the query selects, in the
        /// order of the attribute names (an absent attribute gives ""), or null when none matches.
        /// </summary>
        internal static string[] FindKnownElementName(string xpath, string[] attributeNames)
        {
            var element = Configuration.Value.CreateNavigator().SelectSingleNode(xpath);
            return element == null ? null : attributeNames.Select(name => element.GetAttribute(name, string.Empty)).ToArray();
        }
    }
}
