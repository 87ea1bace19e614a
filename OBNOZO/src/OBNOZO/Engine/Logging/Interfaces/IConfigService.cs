namespace OBNOZO.Engine.Logging.Interfaces
{
    /// <summary>
    /// Methods for providing values of configuration file
    /// </summary>
    public interface IConfigService
    {
        /// <summary>
        /// This method retrieves Log file store
        /// </summary>
        /// <returns> string</returns>
        string GetLogPath();
        /// <summary>
        /// This method retrieves Log Level
        /// </summary>
        string GetLogLevel();
    }
}
