/*
 * A report section named in a rule-settings file: its place in the report (a negative order keeps
 * the section's own) and whether it is left out.
 */
using System.Xml.Serialization;

public class OBNOZOSettingsReportSection
{
    [XmlAttribute]
    public string Name { get; set; }

    [XmlAttribute]
    public int Order { get; set; } = -1;

    [XmlAttribute]
    public bool Disabled { get; set; }
}
