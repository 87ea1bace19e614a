/*
 * Parses the report content as an XML document and returns it re-serialized with indentation as a
 * byte array, keeping no cache between calls.
 */
using OBNOZO.Sdk.Utilities;
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace OBNOZO.Engine.ReportEngine
{
    /// <summary>
    ///     Converts the raw report result to XML
    /// </summary>
    public class XMLReportConverter : IReportConverter
    {
        public event Action<string> LogMessage;

        /// <summary>
        ///     Converts and transforms the report result to a byte array
        /// </summary>
        /// <param name="header">The report header</param>
        /// <param name="footer">The report footer</param>
        /// <param name="content">The report content</param>
        /// <param name="cachedreports">List of cached items</param>
        /// <returns>Returns a byte array containing the result</returns>
        public byte[] ConvertReport(string header, string footer, string content, ref List<object> cachedreports)
        {
            LogMessage.Raise("Converting report to XML");

            // we can rely on the custom API being direct XML
            XmlDocument xdoc = new XmlDocument { XmlResolver = null };
            // An XML declaration must be the very first text, so leading whitespace would make
            // LoadXml throw. Malformed content still throws XmlException to the caller. The null
            // XmlResolver means no external DTDs or entities are fetched.
            xdoc.LoadXml(content.TrimStart());

            // Each element goes on its own line, and attributes stay on their element's line.
            XmlWriterSettings settings = new XmlWriterSettings { Indent = true, NewLineOnAttributes = false };

            using (MemoryStream memoryStream = new MemoryStream())
            {
                using (XmlWriter writer = XmlWriter.Create(memoryStream, settings))
                {
                    // The writer is disposed before ToArray so its buffered output is flushed into
                    // the stream.
                    xdoc.Save(writer);
                }
                return memoryStream.ToArray();
            }
        }

        /// <summary>
        /// Returns null for any input, so no cached result is ever offered.
        /// </summary>
        public byte[] TryUseCache(List<object> cachedreports)
        {
            return null;
        }
    }
}
