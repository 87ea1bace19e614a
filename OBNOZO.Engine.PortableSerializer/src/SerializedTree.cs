/*
 * A named group of child nodes below one node of the element tree.
 */
namespace OBNOZO.Engine.PortableSerializer
{
    public class SerializedTree
    {
        #region Properties

        public string Name { get; set; }
        public SerializedNode[] SerializedNodes { get; set; }

        #endregion
    }
}
