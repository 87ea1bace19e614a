/*
 * The check identifier the supportability rules pass to InternalDisposeCheck's call searches. Like
 * the 0 other non-disposal rules pass, it matches no SPDisposeCheck identifier, so only an
 * SPDisposeCheckIgnore attribute with 999 (every check) hides a method from them.
 */
namespace OBNOZO.Rules.Supportability
{
    internal static class SharePointPermission
    {
        internal const int Anything = 0;
    }
}
