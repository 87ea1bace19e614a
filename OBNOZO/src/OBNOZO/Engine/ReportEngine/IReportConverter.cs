/*
 * Contract for turning header, footer and content strings into bytes. The cache list is passed by
 * reference, so an implementation may replace it.
 */
using System;
using System.Collections.Generic;

namespace OBNOZO.Engine.ReportEngine
{
    public interface IReportConverter
    {
        event Action<string> LogMessage;
        byte[] ConvertReport(string reportHeader, string reportFooter, string reportContent, ref List<object> cachedreports);
        byte[] TryUseCache(List<object> cachedreports);

    }
}
