/*
 * Marks a model element that stands for a whole definition file of the package, such as a
 * feature.xml, an onet.xml or a field types file, so that a manifest reference can hand it out.
 */
namespace OBNOZO.Sdk.Model
{
    /// <summary>
    /// A definition file loaded from the package.
    /// </summary>
    public interface IFileDefinition
    {
    }
}
