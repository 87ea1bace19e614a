/*
 * Supplies rule metadata by building a new VisitorMetadata from the given visitor, through
 * VisitorMetadataInfo, on every call.
 */
namespace OBNOZO.Sdk
{
    public class VisitorMinimalMetadataProvider : IVisitorMetadataProvider
    {
        private readonly object _element;

        public VisitorMinimalMetadataProvider(object element)
        {
            _element = element;
        }

        public VisitorMetadata GetVisitorMetadata(IVisitor visitor)
        {
            return new VisitorMetadata(visitor);
        }
    }
}
