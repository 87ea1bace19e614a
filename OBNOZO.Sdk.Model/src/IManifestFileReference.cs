/*
 * A reference in a manifest to a file of the package, which gives the file's location as written
 * in the manifest and the definition loaded from it (null when it could not be loaded).
 */
namespace OBNOZO.Sdk.Model
{
    /// <summary>
    /// A manifest entry that references a definition file.
    /// </summary>
    public interface IManifestFileReference
    {
        /// <summary>
        /// Gets the location of the file as the manifest names it.
        /// </summary>
        string GetFileLocation();

        /// <summary>
        /// Gets the definition loaded from the file.
        /// </summary>
        IFileDefinition GetFileDefinition();
    }
}
