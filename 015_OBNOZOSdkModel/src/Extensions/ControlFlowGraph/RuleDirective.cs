/*
 * Lists the directives a rule can carry; Default is zero, so an unset value reads as Default.
 */
namespace OBNOZO.Sdk.Model.Extensions.ControlFlowGraph
{
    public enum RuleDirective { Default, Exist, Void }
}
