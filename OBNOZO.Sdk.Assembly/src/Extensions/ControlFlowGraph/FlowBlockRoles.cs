/*
 * Names the roles a block can play; path listing starts only from blocks with the Entry role.
 */
namespace OBNOZO.Sdk.Model.Extensions.ControlFlowGraph
{
    /// <summary>
    /// Represents the different roles a FlowBlock can have with respect to the CFG.
    /// </summary>
    public class FlowBlockRoles
    {
        public enum Role
        {
            Body,
            Try,
            Catch,
            Finally,
            Entry,
            Exit
        }
    }
}
