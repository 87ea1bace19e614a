/*
 * One setting of a rule-settings file, at the file, analyzer, group or rule level.
 */
using System.Xml.Serialization;

public class OBNOZOSettingsAnalyzerRuleProperty
{
    [XmlAttribute]
    public string Key { get; set; }

    [XmlAttribute]
    public string Value { get; set; }
}
