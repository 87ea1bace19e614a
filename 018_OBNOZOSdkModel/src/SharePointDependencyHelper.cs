/*
 * Looks up built-in SharePoint elements in the known SharePoint configurations (versions 12, 14,
 * 15 and 16, in that order) with an XPath query, and returns the named attributes of the first
 * node found.
 */
using System.IO;
using System.Linq;
using System.Xml.XPath;
using OBNOZO.Sdk.WSP.Resources;

namespace OBNOZO.Sdk.Model
{
    public static class SharePointDependencyHelper
    {
        static readonly XPathNavigator[] configurations = new[]
        {
            DependencyResourceFiles.SharepointConfiguration12,
            DependencyResourceFiles.SharepointConfiguration14,
            DependencyResourceFiles.SharepointConfiguration15,
            DependencyResourceFiles.SharepointConfiguration16
        }.Select(xml => new XPathDocument(new StringReader(xml)).CreateNavigator()).ToArray();

        /// <summary>
        /// Returns the values of the attributes named in columns (an absent attribute gives an empty
        /// string), or null when no configuration holds a node matching xpath.
        /// </summary>
        public static string[] FindKnownElementName(string xpath, string[] columns)
        {
            foreach (var configuration in configurations)
            {
                var node = configuration.SelectSingleNode(xpath);
                if (node != null)
                {
                    return columns.Select(column => node.GetAttribute(column, string.Empty)).ToArray();
                }
            }
            return null;
        }
    }
}
