/*
 * A report named in a rule-settings file; a settings file that lists reports produces only those
 * that are not disabled.
 */
using System.Xml.Serialization;

public class OBNOZOSettingsReport
{
    [XmlAttribute]
    public string Name { get; set; }

    [XmlAttribute]
    public bool Disabled { get; set; }

    [XmlArrayItem("ReportSection")]
    public OBNOZOSettingsReportSection[] ReportSections { get; set; }
}
