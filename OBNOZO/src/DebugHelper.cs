/*
 * Calls to LogDebug are kept only when the DEBUG symbol is defined.
 */
using System.Diagnostics;

internal sealed class DebugHelper
{
    public DebugHelper()
    {
    }

    [Conditional("DEBUG")]
    public static void LogDebug(string message)
    {
    }
}
