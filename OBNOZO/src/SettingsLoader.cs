/*
 * Reads the request's rule-settings file and hands it on with the visitors and the request as the
 * analysis context. A request without a settings file runs with AnalysisSettings, which keeps
 * every visitor; a settings file that cannot be read is reported as a failure.
 */
using System;
using OBNOZO.Engine.Analysis.Configuration.Loader;

internal sealed class SettingsLoader : AnalysisNotifierBase<IVisitorRequest, IAnalysisContext>
{
    public SettingsLoader()
    {
    }

    public override void Publish(IVisitorRequest selection)
    {
        RaiseLog(this, 1, EncodedStringLoader.DecryptString(2070541130));
        string settingsFile = selection.Request.SettingsFile;
        OBNOZOSettings settings;
        try
        {
            settings = string.IsNullOrEmpty(settingsFile)
                ? new AnalysisSettings()
                : ConfigurationWrapper.LoadConfiguration(settingsFile);
        }
        catch (Exception ex)
        {
            RaiseFailure(new ExceptionWrapper(new Exception(settingsFile + ": " + ex.Message, ex)));
            return;
        }
        Logger.InfoFormat("Settings: {0}", string.IsNullOrEmpty(settingsFile) ? "none" : settingsFile);
        RaiseLog(this, 100, EncodedStringLoader.DecryptString(2070541130));
        RaiseResult(new AnalysisContext(settings, selection.Visitors, selection.Request));
    }
}
