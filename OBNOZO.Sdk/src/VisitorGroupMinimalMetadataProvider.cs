/*
 * Fallback metadata source for a visitor group that has no better provider; it derives everything
 * from the group's type name.
 */
namespace OBNOZO.Sdk
{
    /// <summary>
    /// Returns metadata about a visitor group based on the name of the concret instance of IVisitorGroup.
    /// </summary>
    public class VisitorGroupMinimalMetadataProvider : IVisitorGroupMetadataProvider
    {
        private readonly object _element;
        public VisitorGroupMinimalMetadataProvider(object element)
        {
            _element = element;
        }

        public VisitorGroupMetadata GetVisitorGroupMetadata()
        {
            // Name and category both become the short type name, so My.Checks.NamingGroup gives
            // NamingGroup; no description is passed.
            return new VisitorGroupMetadata(_element.GetType().Name, _element.GetType().Name);
        }
    }
}
