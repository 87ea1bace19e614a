/*
 * Passes report content through as CSV without building a document. ConvertReport returns the
 * content as UTF-8 bytes and ignores header, footer and the cache, while TryUseCache always
 * returns null, so every request is converted afresh.
 */
using System;
using System.Collections.Generic;
using System.Text;
using OBNOZO.Sdk.Utilities;

namespace OBNOZO.Engine.ReportEngine
{
    public class CSVReportConverter : IReportConverter
    {
        event Action<string> _logger;
        public event Action<string> LogMessage
        {
            add
            {
                _logger += value;
            }

            remove
            {
                _logger -= value;
            }
        }

        public CSVReportConverter()
        {
        }

        public byte[] ConvertReport(string header, string footer, string content, ref List<object> cachedreports)
        {
            _logger.Raise("Converting to CSV");
            // Content is encoded as UTF-8, and no byte-order mark is written.
            return Encoding.UTF8.GetBytes(content);
        }

        public byte[] TryUseCache(List<object> cachedreports)
        {
            return null;
        }
    }
}
