/*
 * Settings of one analyzer (visitor assembly) in a rule-settings file, matched by the analyzer's
 * name.
 */
using System.Xml.Serialization;
using OBNOZO.Sdk.Model;

public class OBNOZOSettingsAnalyzer
{
    [XmlAttribute]
    public string Name { get; set; }

    [XmlAttribute]
    public bool Disabled { get; set; }

    [XmlAttribute]
    public string Comment { get; set; }

    [XmlArrayItem("Property")]
    public OBNOZOSettingsAnalyzerRuleProperty[] Properties { get; set; }

    [XmlArrayItem("Group")]
    public OBNOZOSettingsAnalyzerRuleGroup[] Groups { get; set; }

    public bool IsMatch(AnalyzerInfo analyzer, string groupName)
    {
        return analyzer != null && Name == analyzer.AnalyzerName;
    }
}
