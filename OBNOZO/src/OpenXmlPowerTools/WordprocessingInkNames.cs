/*
 * Holds the Word 2010 wordprocessing ink XML namespace for building element names.
 */
#pragma warning disable 1591

namespace OpenXmlPowerTools
{
    using System.Xml.Linq;

    public static class WordprocessingInkNames
    {
        public static XNamespace InkNamespace = "http://schemas.microsoft.com/office/word/2010/wordprocessingInk";
    }
}
