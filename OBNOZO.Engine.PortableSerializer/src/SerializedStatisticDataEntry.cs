/*
 * One visitor's entry in a package's statistics: its full name and the number of files, which the
 * reports read as VisitorName and Number.
 */
using System.Xml.Serialization;

namespace OBNOZO.Engine.PortableSerializer
{
    public class SerializedStatisticDataEntry
    {
        #region Properties

        public string FriendlyName { get; set; }
        public int NumberOfFiles { get; set; }

        [XmlIgnore]
        public string VisitorName
        {
            get { return this.FriendlyName; }
        }

        [XmlIgnore]
        public int Number
        {
            get { return this.NumberOfFiles; }
        }

        #endregion
    }
}
