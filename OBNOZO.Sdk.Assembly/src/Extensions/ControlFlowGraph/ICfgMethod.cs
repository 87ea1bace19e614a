/*
 * Describes a method by name, type and cyclomatic complexity; XmlIgnore keeps all three out of XML
 * serialization.
 */
using System.Xml.Serialization;

namespace OBNOZO.Sdk.Model.Extensions.ControlFlowGraph
{
    public interface ICfgMethod
    {
        [XmlIgnore]
        int CyclomaticComplexity { get; set; }
        [XmlIgnore]
        string Name { get; set; }
        [XmlIgnore]
        string Type { get; set; }
    }
}
