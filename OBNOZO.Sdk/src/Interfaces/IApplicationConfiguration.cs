/*
 * Reads configuration values by key, verifies one or all of them, and exposes a message for
 * missing values.
 */
namespace OBNOZO.Sdk.Interfaces
{
    public interface IApplicationConfiguration
    {
        void VerifyConfigValue(string key);

        void VerifyAllConfigValues();

        string GetConfigValue(string key);

        string MissingConfigurationValueMessage { get; }
    }
}
