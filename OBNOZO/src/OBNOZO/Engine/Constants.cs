/*
 * Shared string constants; the licence prefix ends with a colon and a space. The five file names
 * are the program names under which BaseConsoleRunner.IsHelpArgument accepts the running process.
 */
namespace OBNOZO.Engine
{
    public static class Constants
    {
        public const string ASSESSMENTFOLDERNAME = "OBNOZOMigrationAssessment";
        public const string EXCEPTIONLICENSEISSUE = "License issue: ";
        public const string EBASE_EXE = "Ebase.exe";
        public const string OBNOZO_EBASE_EXE = "OBNOZO.Ebase.exe";
        public const string OBNOZO_EXE = "OBNOZO.exe";
        public const string ENGINE_DLL = "Engine.dll";
        public const string OBNOZO_ENGINE_DLL = "OBNOZO.Engine.dll";
        public const string LOG4NET_CONFIG = "log4net.config.xml";
        public const string CONTENT_FOLDER_NAME = "content";
    }
}
