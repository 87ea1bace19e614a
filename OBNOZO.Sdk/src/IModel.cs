/*
 * Marker for a loaded model (a solution package, an assembly, a web file ...): what a model loader
 * returns and a child item lists in Models.
 */
namespace OBNOZO.Sdk
{
    /// <summary>
    /// A model loaded from an input file.
    /// </summary>
    public interface IModel
    {
    }
}
