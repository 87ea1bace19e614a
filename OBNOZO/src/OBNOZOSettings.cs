/*
 * A rule-settings file (XML, root element OBNOZOSettings, read and written by ConfigurationWrapper
 * through XmlSerializer): its name and description, whether only the analyzers and rules it lists
 * run, general properties, per-analyzer settings and the reports and sections to produce.
 * Example:
 *   <OBNOZOSettings Name="Default" Description="All rules">
 *     <Properties><Property Key="SkipInputFilesRegexPattern" Value="\.pdb$" /></Properties>
 *     <Analyzers><Analyzer Name="..."><Groups><Group Name="..."><Rules><Rule Name="SPC010203" Severity="Warning" /></Rules></Group></Groups></Analyzer></Analyzers>
 *     <Reports><Report Name="..."><ReportSections><ReportSection Name="..." Order="1" /></ReportSections></Report></Reports>
 *   </OBNOZOSettings>
 */
using System.Xml.Serialization;

[XmlRoot("OBNOZOSettings")]
public class OBNOZOSettings
{
    /// <summary>
    /// Key of the property whose value is a regular expression; input files whose path matches it
    /// are not analyzed.
    /// </summary>
    public const string SkipInputFilesRegexPattern = "SkipInputFilesRegexPattern";

    [XmlAttribute]
    public string Name { get; set; }

    [XmlAttribute]
    public string Description { get; set; }

    [XmlAttribute]
    public bool AllowOnlyEnabledAnalyzers { get; set; }

    [XmlAttribute]
    public bool AllowOnlyEnabledRules { get; set; }

    [XmlArrayItem("Property")]
    public OBNOZOSettingsAnalyzerRuleProperty[] Properties { get; set; }

    /// <summary>
    /// Empty, not null, when the file lists no analyzers.
    /// </summary>
    [XmlArrayItem("Analyzer")]
    public OBNOZOSettingsAnalyzer[] Analyzers { get; set; } = new OBNOZOSettingsAnalyzer[0];

    [XmlArrayItem("Report")]
    public OBNOZOSettingsReport[] Reports { get; set; }
}
