/*
 * Wraps any exception as a ContextualException with ErrorCode.InvalidCommandSyntax. Its message is
 * a fixed help line followed by "Error: " and the wrapped exception's message, and only that text
 * is kept.
 */
using System;
using System.Text;
using OBNOZO.Sdk.Utilities;

internal sealed class ExceptionWrapper : ContextualException
{
    internal ExceptionWrapper(Exception exception)
        : base(ErrorCode.InvalidCommandSyntax, FormatMessage(exception))
    {
    }

    private static string FormatMessage(Exception exception)
    {
        StringBuilder sb = new StringBuilder();
        sb.AppendLine("The command syntax is not valid. Consider using the --help or -? command to retrieve help.");
        sb.AppendLine("Error: " + exception.Message);
        return sb.ToString();
    }
}
