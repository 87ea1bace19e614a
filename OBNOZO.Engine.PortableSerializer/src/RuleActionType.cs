/*
 * The kinds of rule finding that a report counts, numbered like the severities they come from:
 * CriticalError is 1 and Information 5.
 */
namespace OBNOZO.Engine.PortableSerializer
{
    public enum RuleActionType
    {
        CriticalError = 1,
        RegularError,
        CriticalWarning,
        RegularWarning,
        Information
    }
}
