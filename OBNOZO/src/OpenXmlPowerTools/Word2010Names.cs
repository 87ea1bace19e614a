/*
 * Holds ready-made XName values in one Word XML namespace, so LINQ to XML code can match elements
 * such as anchorlock, the four borders and wrap.
 */
#pragma warning disable 1591

namespace OpenXmlPowerTools
{
    using System.Xml.Linq;

    public static class Word2010Names
    {
        public static XNamespace Word2010Namespace = "urn:schemas-microsoft-com:office:word";

        /// <summary>
        /// Each name is built once by adding the local name to the namespace.
        /// </summary>
        public static XName anchorlock = Word2010Namespace + "anchorlock";
        public static XName borderbottom = Word2010Namespace + "borderbottom";
        public static XName borderleft = Word2010Namespace + "borderleft";
        public static XName borderright = Word2010Namespace + "borderright";
        public static XName bordertop = Word2010Namespace + "bordertop";
        public static XName wrap = Word2010Namespace + "wrap";
    }
}
