/*
 * Lists the directives a rule can carry; Default is zero, so an unset value reads as Default.
 * A path filter keeps the paths that hold the instruction for Exist (EXCLUDE names the same value:
 * exclude the points whose paths lack it) and the paths that do not for every other directive
 * (None, INCLUDE: report the points whose paths lack it).
 */
namespace OBNOZO.Sdk.Model.Extensions.ControlFlowGraph
{
    public enum RuleDirective { Default, Exist, Void, None, INCLUDE, EXCLUDE = Exist }
}
