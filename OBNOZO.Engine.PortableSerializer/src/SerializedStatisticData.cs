/*
 * For one package, how many files each visitor found something in.
 */
namespace OBNOZO.Engine.PortableSerializer
{
    public class SerializedStatisticData
    {
        #region Properties

        public string PackageName { get; set; }
        public SerializedStatisticDataEntry[] Entries { get; set; }

        #endregion
    }
}
