/*
 * Implements the SDK logging interface on top of one log4net logger named "FileAppender", which
 * all instances share through a static field. Each method passes the message, plus the exception
 * where one is given, to that logger at the matching level. Warning maps to log4net's Warn.
 */
using System;
using System.Diagnostics;

using OBNOZO.Sdk.Interfaces;
using log4net;
using OBNOZO.Engine.Logging.Interfaces;

namespace OBNOZO.Engine.Logging
{
    /// <summary>
    /// The default log4net logging service of OBNOZO.
    /// </summary>
    /// <see cref="http://logging.apache.org/log4net/index.html"/>
    public class LoggingService : ILoggingService
    {
        #region Fields

        /// <summary>
        /// Which appenders receive these messages depends on the log4net configuration for this
        /// logger name.
        /// </summary>
        private static readonly ILog log = log4net.LogManager.GetLogger("FileAppender");

        #endregion

        public LoggingService()
        {
        }

        #region ILoggingService Members

        public void Debug(string source, string message, params object[] args)
        {
            if (args != null && args.Length > 0)
                log.DebugFormat(message, args);
            else
                log.Debug(message);
        }

        public void Debug(string source, Exception ex, string message, params object[] args)
        {
            log.Debug(args != null && args.Length > 0 ? string.Format(message, args) : message, ex);
        }

        public void Error(string source, string message, params object[] args)
        {
            if (args != null && args.Length > 0)
                log.ErrorFormat(message, args);
            else
                log.Error(message);
        }

        /// <summary>
        /// Error and Info take the exception first, while Debug and Warning take it after source.
        /// </summary>
        public void Error(Exception ex, string source, string message, params object[] args)
        {
            log.Error(args != null && args.Length > 0 ? string.Format(message, args) : message, ex);
        }

        public void Info(string source, string message, params object[] args)
        {
            if (args != null && args.Length > 0)
                log.InfoFormat(message, args);
            else
                log.Info(message);
        }

        public void Info(Exception ex, string source, string message, params object[] args)
        {
            log.Info(args != null && args.Length > 0 ? string.Format(message, args) : message, ex);

        }

        public void Warning(string source, string message, params object[] args)
        {
            if (args != null && args.Length > 0)
                log.WarnFormat(message, args);
            else
                log.Warn(message);
        }

        public void Warning(string source, Exception ex, string message, params object[] args)
        {
            log.Warn(args != null && args.Length > 0 ? string.Format(message, args) : message, ex);
        }

        #endregion
    }
}
