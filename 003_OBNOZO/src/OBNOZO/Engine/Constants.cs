/*
 * Shared string constants; the licence prefix ends with a colon and a space.
 */
namespace OBNOZO.Engine
{
    public static class Constants
    {
        public const string ASSESSMENTFOLDERNAME = "OBNOZOMigrationAssessment";
        public const string EXCEPTIONLICENSEISSUE = "License issue: ";
    }
}
