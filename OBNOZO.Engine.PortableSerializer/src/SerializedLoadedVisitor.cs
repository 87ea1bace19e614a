/*
 * One visitor that was applied in the run, whether or not it reported anything: its check ID,
 * names and whether it was enabled. Only applied visitors are listed, so IsEnabled starts true.
 */
namespace OBNOZO.Engine.PortableSerializer
{
    public class SerializedLoadedVisitor
    {
        public SerializedLoadedVisitor()
        {
            this.IsEnabled = true;
        }

        #region Properties

        public string CheckId { get; set; }
        public string Name { get; set; }
        public string FullName { get; set; }
        public string DisplayName { get; set; }
        public bool IsEnabled { get; set; }

        #endregion
    }
}
