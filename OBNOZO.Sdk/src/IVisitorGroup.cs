/*
 * Marker for a visitor group: an empty class that visitors name in their metadata attribute. Its
 * display data comes from the VisitorGroupMetadata, Category and Description attributes on it.
 */
namespace OBNOZO.Sdk
{
    /// <summary>
    /// A group of visitors (for example Correctness or Security).
    /// </summary>
    public interface IVisitorGroup
    {
    }
}
