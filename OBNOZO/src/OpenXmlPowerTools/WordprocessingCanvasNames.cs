/*
 * Holds the Word 2010 wordprocessing canvas XML namespace for building element names.
 */
#pragma warning disable 1591

namespace OpenXmlPowerTools
{
    using System.Xml.Linq;

    public static class WordprocessingCanvasNames
    {
        public static XNamespace CanvasNamespace = "http://schemas.microsoft.com/office/word/2010/wordprocessingCanvas";
    }
}
