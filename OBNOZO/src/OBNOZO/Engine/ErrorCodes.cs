/*
 * Error texts of the engine's log: a code followed by a format whose placeholders the callers
 * fill ({0} the assembly or file, {1} the exception, {2} the loader exceptions). The visitor
 * loading text also names VisitorLoader's logger.
 */
namespace OBNOZO.Engine
{
    public static class ErrorCodes
    {
        public const string ERROR_RULE_VISITOR_LOADING = "OBNOZO-E001: Visitors could not be loaded from assembly {0}: {1}";
        public const string ERROR_ASSEMBLY_LOAD = "OBNOZO-E002: Assembly {0} could not be loaded: {1} {2}";
        public const string ERROR_VERSION_CHECK = "OBNOZO-E003: Version check failed: ";
    }
}
