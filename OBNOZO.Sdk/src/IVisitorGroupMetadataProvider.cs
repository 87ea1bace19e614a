/*
 * Returns metadata for a visitor group through one parameterless call.
 */
namespace OBNOZO.Sdk
{
    public interface IVisitorGroupMetadataProvider
    {
        VisitorGroupMetadata GetVisitorGroupMetadata();
    }
}
