namespace OBNOZO.Sdk.Logging
{
    /// <summary>
    /// The supported log levels.
    /// </summary>
    public enum LogLevel
    {
        /// <summary>
        /// Logs that contain the most detailed messages...
        /// </summary>
        Info,

        /// <summary>
        /// Logs that are used for interactive investigation during development...
        /// </summary>
        Debug,

        /// <summary>
        /// Logs that describe an error or unexpected condition.
        /// </summary>
        Error,

        /// <summary>
        /// Logs that highlight an abnormal or unexpected event
        /// </summary>
        Warn,

        /// <summary>
        /// Logs that describe an unrecoverable application or system crash, or a catastrophic failure that requires immediate attention.
        /// </summary>
        Fatal
    }
}
