/*
 * A file provisioned by a module: its Url on the site, its Path in the feature and the module it
 * belongs to. FeatureHelper.FindFileDefinitions matches locations against these.
 */
namespace OBNOZO.Sdk.Model
{
    /// <summary>
    /// A file of a module.
    /// </summary>
    public interface IModuleFileDefinition
    {
        IModuleDefinition ParentModule { get; }

        string Url { get; }

        string Path { get; }
    }
}
