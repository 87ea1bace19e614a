/*
 * Powers of two, so formats combine by OR: HTML | PDF is 40.
 */
namespace OBNOZO.Sdk.Reports
{
    public enum ReportOutputFormat
    {
        None = 1,
        XML = 2,
        CSV = 4,
        HTML = 8,
        DOCX = 16,
        PDF = 32,
        DGML = 64,
    }
}
