/*
 * Section index, header text, main colour and exception count for a report view.
 */
namespace OBNOZO.Sdk.Reports
{
    public interface IReportViewModel
    {
        int SectionIndex { get; set; }
        string SectionHeaderInfo { get; }
        string ColorMain { get; }
        int ExceptionsCount { get;  }
    }
}
