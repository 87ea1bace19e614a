/*
 * Describes a loader for display and setup: title, description, display name, file extension, an
 * icon and a list of properties. IsValid and SerializeToString take a descriptor argument instead
 * of working on the instance alone.
 */
using System.Collections.Generic;
using System.Drawing;

namespace OBNOZO.Sdk.Interfaces
{
    public interface IModelLoaderDescriptor
    {
        string Title { get; }

        string Description { get; }

        string DisplayName { get; }

        List<ModelLoaderProperty> Properties { get; }

        string FileExtension { get; }
        
        Bitmap Icon32 { get; }

        bool IsValid(IModelLoaderDescriptor descriptor);

        string SerializeToString(IModelLoaderDescriptor descriptor);

        bool CanLoadExternalData();

        List<string> LoadExternalData();
    }

    public enum ModelPropertyType
    {
        String,
        Password,
        Boolean,
        Choice,
        FilePicker
    }
}
