/*
 * The rule kind of visitor. Its parameterless constructor, which XmlSerializer needs to create
 * instances, fixes VisitorType to "Rule", and the class adds Resolution. The attributes name its
 * XML element RuleVisitor.
 */
using System.Xml.Serialization;

namespace OBNOZO.Engine.PortableSerializer
{
    [XmlTypeAttribute("RuleVisitor")]
    [XmlRoot("RuleVisitor")]
    public class SerializedRuleVisitor : SerializedVisitor
    {
        #region Constructors

        public SerializedRuleVisitor()
            : base("Rule")
        {
        }

        #endregion

        #region Properties

        public string Resolution { get; set; }

        #endregion
    }
}
