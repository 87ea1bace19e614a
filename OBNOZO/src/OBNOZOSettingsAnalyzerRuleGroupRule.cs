/*
 * Settings of one rule in a rule-settings file, matched by the rule's check id; a severity given
 * here replaces the rule's own.
 */
using System.Xml.Serialization;
using OBNOZO.Sdk.Model;

public class OBNOZOSettingsAnalyzerRuleGroupRule
{
    [XmlAttribute]
    public string Name { get; set; }

    [XmlAttribute]
    public bool Disabled { get; set; }

    [XmlIgnore]
    public bool DisabledSpecified { get; set; }

    [XmlAttribute]
    public string Severity { get; set; }

    [XmlAttribute]
    public string Comment { get; set; }

    [XmlArrayItem("Property")]
    public OBNOZOSettingsAnalyzerRuleProperty[] Properties { get; set; }

    public bool IsMatch(AnalyzerInfo analyzer, string checkId)
    {
        return Name == checkId;
    }
}
