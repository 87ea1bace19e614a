/*
 * Extends the log4net rolling file appender in two ways: relative log file names are placed in an
 * OBNOZO\logging folder under the user's local application data, and constructing the appender sets
 * the logging threshold from a configuration service.
 */
using System;
using System.IO;
using log4net;
using log4net.Config;
using log4net.Appender;
using OBNOZO.Engine.Logging.Interfaces;

namespace OBNOZO.Engine.Logging
{
    public class CustomFileAppender : RollingFileAppender
    {
        private static IConfigService loggingConfigService;

        #region Constructors

        public CustomFileAppender() : this(new LoggingConfigService()) {}

        public CustomFileAppender(IConfigService configService)
        {
            // The service is kept in a static field, so the service of the last appender
            // constructed is shared by all instances.
            loggingConfigService = configService;
            SetLogLevel(log4net.LogManager.GetRepository(), loggingConfigService.GetLogLevel());
        }
        private static void SetLogLevel(log4net.Repository.ILoggerRepository repository, string loggingLevelString)
        {
            // Sets the threshold on the default log4net repository, looking the level up by name
            // in that repository's level map.
            log4net.LogManager.GetRepository().Threshold = log4net.LogManager.GetRepository().LevelMap[loggingLevelString];
        }

        #endregion



        public override string File
        {
            get
            {
                return base.File;
            }
            set
            {
                try
                {
                    if (!System.IO.Path.IsPathRooted(value))
                    {
                        // Keeps only the text after the last backslash, so "logs\\app.log" becomes
                        // app.log inside the logging folder, which is created if it is missing.
                        string fileName = value.Substring(value.LastIndexOf('\\') + 1);
                        string logFileFolderPath = System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData), @"OBNOZO\logging");
                        if (!Directory.Exists(logFileFolderPath))
                            Directory.CreateDirectory(logFileFolderPath);

                        base.File = System.IO.Path.Combine(logFileFolderPath, fileName);
                    }
                    else
                    {
                        base.File = value;
                    }
                }
                catch 
                {
                    // Any failure, such as failing to create the folder, falls back to using the
                    // value exactly as given.
                    base.File = value;
                }
            }
        }
    }
}
