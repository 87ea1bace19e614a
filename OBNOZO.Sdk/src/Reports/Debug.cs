/*
 * Checks that only matter while developing: a failed condition is written to the debug output
 * (seen under a debugger or a trace listener) and the run goes on.
 */
namespace OBNOZO.Sdk.Reports
{
    public static class Debug
    {
        public static class DebugMode
        {
            public static void Assert(bool condition, string message)
            {
                System.Diagnostics.Debug.WriteLineIf(!condition, "Assertion failed: " + message);
            }
        }
    }
}
