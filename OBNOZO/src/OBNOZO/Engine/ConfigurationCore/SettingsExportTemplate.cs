/*
 * Export depth choices with implicit values 0 to 3, so minimal is the default; differential lists
 * only what the settings file configures.
 */
namespace OBNOZO.Engine.ConfigurationCore
{
    public enum SettingsExportTemplate
    {
        minimal,
        typical,
        full,
        differential
    }
}
