/*
 * Holds the Word 2010 wordprocessing group XML namespace for building element names.
 */
#pragma warning disable 1591

namespace OpenXmlPowerTools
{
    using System.Xml.Linq;

    public static class WordprocessingGroupNames
    {
        public static XNamespace GroupNamespace = "http://schemas.microsoft.com/office/word/2010/wordprocessingGroup";
    }
}
