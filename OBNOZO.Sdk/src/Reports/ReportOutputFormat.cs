/*
 * Powers of two, so formats combine by OR: HTML | PDF is 40. The other spellings the parts use
 * (Xml, Docx, Word ...) share the value of the format they name, and All holds every format. The
 * members stay sorted by value, and the order within a value matters: ToString picks among equal
 * values by a binary search over the members, and this order makes it return XML, CSV, HTML, DOCX,
 * PDF and Excel, from which the report file extension is made.
 */
namespace OBNOZO.Sdk.Reports
{
    public enum ReportOutputFormat
    {
        None = 1,
        XML = 2,
        Xml = 2,
        XmlReport = 2,
        CSV = 4,
        Csv = 4,
        Html = 8,
        HTML = 8,
        HtmlNoLogo = 8,
        Docx = 16,
        DOCX = 16,
        Word = 16,
        Pdf = 32,
        PDF = 32,
        DGML = 64,
        Xlsx = 128,
        Excel = 128,
        XSLT = 256,
        PowerPoint = 512,
        Txt = 1024,
        JSON = 2048,
        All = XML | CSV | HTML | DOCX | PDF | DGML | Excel | XSLT | PowerPoint | Txt | JSON,
    }
}
