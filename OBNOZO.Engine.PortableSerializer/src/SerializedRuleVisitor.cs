/*
 * The rule kind of visitor. Its parameterless constructor, which XmlSerializer needs to create
 * instances, fixes VisitorType to "Rule", and the class adds Resolution. RuleId and Key are the
 * full name, by which the reports find a rule's visitor. The attributes name its XML element
 * RuleVisitor.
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

        [XmlIgnore]
        public string RuleId
        {
            get { return this.FullName; }
        }

        [XmlIgnore]
        public string Key
        {
            get { return this.FullName; }
        }

        #endregion
    }
}
