/*
 * Two overloads: one narrows the lookup to an attribute at the XPath, and both take a namespace
 * string for that lookup.
 */
using System.Xml;

namespace OBNOZO.Sdk.Engine
{
    // Loads the line number for xml based on path and attribute
    public interface IXmlLocationProvider
    {
        IXmlLineInfo GetLineInfo(string fileName, string xpath, string attribute, string useNamespace);

        IXmlLineInfo GetLineInfo(string fileName, string xpath, string useNamespace);
    }
}
