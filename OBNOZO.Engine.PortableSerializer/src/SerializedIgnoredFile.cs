/*
 * One file a visitor skipped: why it was skipped and the visitor's type name.
 */
namespace OBNOZO.Engine.PortableSerializer
{
    public class SerializedIgnoredFile
    {
        #region Properties

        public string IgnoreReason { get; set; }
        public string Visitor { get; set; }

        #endregion
    }
}
