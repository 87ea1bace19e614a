/*
 * Mutable carrier of the name, category and description that are fed to the VisitorGroupMetadata
 * constructor.
 */
namespace OBNOZO.Sdk
{
    public class VisitorGroupMetadataInfo
    {
        public string Name { get; set; }
        public string Category { get; set; }
        public string Description { get; set; }
    }
}
