/*
 * Ordered scopes from whole assembly down to single instruction, numbered 0 to 6 in declaration
 * order.
 */
namespace OBNOZO.Sdk.Model.Extensions.ControlFlowGraph
{
    /// <summary>
    /// IL Context type
    /// </summary>
    public enum ContextType
    {
        Assembly,
        NameSpace,
        Class,
        Method,
        Paths,
        MethodInvocations,
        Instruction
    }
}
