/*
 * Describes a visitor group by name, category and description. The constructors fix these values,
 * and after that only code in this assembly can set them.
 */
using OBNOZO.Sdk.Utilities;

namespace OBNOZO.Sdk
{
    public class VisitorGroupMetadata
    {
        public VisitorGroupMetadata(string name, string category, string description)
            : this(new VisitorGroupMetadataInfo() { Name = name, Category = category, Description = description })
        { }

        public VisitorGroupMetadata(VisitorGroupMetadataInfo data)
        {
            // A null data object is refused before any field is read; the two string constructors
            // always pass a non-null one.
            Contract.RequiresArgumentNonNull(() => data, data);

            Name = data.Name.OrTempIdIfNullOrEmpty();
            Category = data.Category.OrTempIdIfNullOrEmpty();
            Description = data.Description.OrEmptyStringIfNull();
        }

        public VisitorGroupMetadata(string name, string category)
            : this(new VisitorGroupMetadataInfo() { Name = name, Category = category })
        { }

        public string Name { get; internal set; }

        public string Category { get; internal set; }

        public string Description { get; internal set; }
    }
}
