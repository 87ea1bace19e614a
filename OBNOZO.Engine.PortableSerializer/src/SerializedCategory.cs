/*
 * Shared description of a category of visitors, as a result lists it: its name and description.
 * Subclasses add the counts of their kind of notification.
 */
namespace OBNOZO.Engine.PortableSerializer
{
    public abstract class SerializedCategory
    {
        #region Properties

        public string CategoryName { get; set; }
        public string CategoryDescription { get; set; }

        #endregion
    }
}
