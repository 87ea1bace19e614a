/*
 * Implements IApplicationConfiguration by passing every value lookup to
 * OBNOZO.Sdk.ConfigurationHelper, while both verify methods do nothing and the missing-value
 * message is always empty.
 */
namespace OBNOZO.Engine.ConfigurationCore
{
    using OBNOZO.Sdk.Interfaces;

    public class ApplicationConfiguration : IApplicationConfiguration
    {
        public ApplicationConfiguration()
        {
        }

        public string MissingConfigurationValueMessage
        {
            get
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Returns whatever ConfigurationHelper.GetValue yields for the key, with no checking or
        /// default applied here.
        /// </summary>
        public string GetConfigValue(string key)
        {
            return OBNOZO.Sdk.ConfigurationHelper.GetValue(key);
        }

        public void VerifyAllConfigValues()
        {
        }

        public void VerifyConfigValue(string key)
        {
        }
    }
}
