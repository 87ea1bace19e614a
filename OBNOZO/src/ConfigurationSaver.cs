/*
 * Saves settings by handing the configuration object and the target file name straight to
 * ConfigurationWrapper.SaveConfiguration, with no checks or changes of its own.
 */
using OBNOZO.Engine.Analysis.Configuration.Loader;

/// <summary>
///     Job class for saving configurations.
/// </summary>
internal sealed class ConfigurationSaver
{
    #region Methods
    /// <summary>
    /// Saves a configuration object and writes it to the specified file.
    /// </summary>
    /// <param name="configuration">The configuration.</param>
    /// <param name="filename">The filename to write to.</param>
    public static void SaveSettings(OBNOZOSettings configuration, string filename)
    {
        ConfigurationWrapper.SaveConfiguration(configuration, filename);
    }
    #endregion
}
