/*
 * Returns the navigator's own line information when it provides any, and otherwise a new
 * NulloXmlElementInfo, so the result is never null.
 */
using System.Xml;
using System.Xml.XPath;
using OBNOZO.Sdk.Engine;

internal static class XmlLineInfoExtensions
{
    internal static IXmlLineInfo GetLineInfo(this XPathNavigator nav)
    {
        return nav as IXmlLineInfo ?? new NulloXmlElementInfo();
    }
}
