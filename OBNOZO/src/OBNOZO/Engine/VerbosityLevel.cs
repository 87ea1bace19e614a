/*
 * Numbering starts at 1, so default(VerbosityLevel), which is 0, matches no member.
 */
namespace OBNOZO.Engine
{
    public enum VerbosityLevel
    {
        quiet = 1,
        minimal,
        normal,
        detailed
    }
}
