/*
 * One report file written for the run: its bare file name, the output format's name, the kind of
 * report, and the names and order it is listed under. The attributes name its XML element Report.
 */
using System.Xml.Serialization;

namespace OBNOZO.Engine.PortableSerializer
{
    [XmlTypeAttribute("Report")]
    [XmlRoot("Report")]
    public class SerializedReport
    {
        #region Properties

        public string Filename { get; set; }
        public string GeneratorType { get; set; }
        public SerializedReportType ReportType { get; set; }
        public string ReportTypeName { get; set; }
        public string ReportShortName { get; set; }
        public int ReportOrder { get; set; }

        #endregion
    }
}
