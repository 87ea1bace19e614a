/*
 * A rule category with the number of rule notifications it holds for each severity. The attributes
 * name its XML element RuleCategory.
 */
using System.Xml.Serialization;

namespace OBNOZO.Engine.PortableSerializer
{
    [XmlTypeAttribute("RuleCategory")]
    [XmlRoot("RuleCategory")]
    public class SerializedRuleCategory : SerializedCategory
    {
        #region Properties

        public int NumberOfCriticalErrors { get; set; }
        public int NumberOfErrors { get; set; }
        public int NumberOfCriticalWarnings { get; set; }
        public int NumberOfWarnings { get; set; }
        public int NumberOfInformations { get; set; }

        #endregion
    }
}
