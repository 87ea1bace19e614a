/*
 * Marker by which the engine finds the rule visitors among all loaded visitors.
 */
namespace OBNOZO.Sdk.Rules
{
    /// <summary>
    /// A visitor that reports rule violations.
    /// </summary>
    public interface IRule : IVisitor
    {
    }
}
