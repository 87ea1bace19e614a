/*
 * Carries three strings, a message, a type and a method, and has no behaviour.
 */
namespace OBNOZO.Sdk.Model.Extensions.ControlFlowGraph
{
    public class CfgException
    {
        public string Message;
        public string Type;
        public string Method;
    }
}
