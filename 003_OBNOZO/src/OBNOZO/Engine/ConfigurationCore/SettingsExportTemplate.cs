/*
 * Export depth choices with implicit values 0 to 2, so minimal is the default.
 */
namespace OBNOZO.Engine.ConfigurationCore
{
    public enum SettingsExportTemplate
    {
        minimal,
        typical,
        full
    }
}
