/*
 * Line information for an element whose position is not known (no file, no match, or line
 * information not asked for): line and position 0, and HasLineInfo false.
 */
using System.Xml;

namespace OBNOZO.Sdk.Engine
{
    public class NulloXmlElementInfo : IXmlLineInfo
    {
        public int LineNumber
        {
            get { return 0; }
        }

        public int LinePosition
        {
            get { return 0; }
        }

        public bool HasLineInfo()
        {
            return false;
        }
    }
}
