/*
 * Marker by which the engine finds the dependency visitors among all loaded visitors.
 */
namespace OBNOZO.Sdk.Dependencies
{
    /// <summary>
    /// A visitor that reports dependencies between elements.
    /// </summary>
    public interface IDependency : IVisitor
    {
    }
}
