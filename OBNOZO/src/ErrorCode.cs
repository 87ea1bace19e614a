/*
 * Causes carried by a ContextualException: a command or argument that is not valid (the default)
 * and a run that was cancelled before or during the analysis.
 */
internal enum ErrorCode
{
    InvalidCommandSyntax,
    Canceled,
    AnalysisCancelled
}
