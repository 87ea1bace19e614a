/*
 * Settings of one visitor group in a rule-settings file, matched by the group's name.
 */
using System.Xml.Serialization;
using OBNOZO.Sdk.Model;

public class OBNOZOSettingsAnalyzerRuleGroup
{
    [XmlAttribute]
    public string Name { get; set; }

    [XmlAttribute]
    public bool Disabled { get; set; }

    [XmlIgnore]
    public bool DisabledSpecified { get; set; }

    [XmlAttribute]
    public string Comment { get; set; }

    [XmlArrayItem("Property")]
    public OBNOZOSettingsAnalyzerRuleProperty[] Properties { get; set; }

    [XmlArrayItem("Rule")]
    public OBNOZOSettingsAnalyzerRuleGroupRule[] Rules { get; set; }

    public bool IsMatch(AnalyzerInfo analyzer, string groupName)
    {
        return Name == groupName;
    }
}
