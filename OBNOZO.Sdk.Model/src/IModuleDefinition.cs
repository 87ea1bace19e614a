/*
 * A module that provisions files: its Url is the target folder on the site and its Path the
 * source folder in the feature. ModuleHelper builds file URLs from these two.
 */
namespace OBNOZO.Sdk.Model
{
    /// <summary>
    /// A module of an element manifest.
    /// </summary>
    public interface IModuleDefinition
    {
        string Url { get; }

        string Path { get; }
    }
}
