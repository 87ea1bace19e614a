/*
 * Numbers rise as severity falls, from CriticalError at 1 to Information at 5.
 */
namespace OBNOZO.Engine.Analysis.Configuration
{
    internal enum Severity
    {
        NotSpecified = 0,
        CriticalError = 1,
        Error = 2,
        CriticalWarning = 3,
        Warning = 4,
        Information = 5
    }
}
