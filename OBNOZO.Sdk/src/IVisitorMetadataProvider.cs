/*
 * Returns metadata for the visitor passed in, so one provider can serve many visitors.
 */
namespace OBNOZO.Sdk
{
    public interface IVisitorMetadataProvider
    {
        VisitorMetadata GetVisitorMetadata(IVisitor visitor);
    }
}
