/*
 * One rule finding. RuleCheckId is the shared CheckId under the name the report filters read, and
 * ActionType sorts the finding by its severity. The attributes name its XML element
 * RuleNotification.
 */
using System.Xml.Serialization;

namespace OBNOZO.Engine.PortableSerializer
{
    [XmlTypeAttribute("RuleNotification")]
    [XmlRoot("RuleNotification")]
    public class SerializedRuleNotification : SerializedNotification
    {
        #region Properties

        [XmlIgnore]
        public string RuleCheckId
        {
            get { return this.CheckId; }
        }

        /// <summary>
        /// Both enums number CriticalError to Informational from 1 to 5, so Warning gives
        /// RegularWarning; None and Notification match no action type.
        /// </summary>
        [XmlIgnore]
        public RuleActionType ActionType
        {
            get { return (RuleActionType)this.Severity; }
        }

        #endregion
    }
}
