/*
 * Builds the configuration for one visitor by matching it against the settings at analyzer, group
 * and rule level. The lookup runs top-down. A disabled level, or a level missing while the
 * allow-only flags are set, returns the disabled VisitorConfiguration.CreateDefault() early.
 * Otherwise a new enabled configuration takes its name and severity from the metadata. Options are then layered global,
 * analyzer, group and rule, so a later level overwrites a key set by an earlier one. Each matched
 * level's Comment is stored as the reference, description or category.
 */
using System.Linq;

using log4net;

using OBNOZO.Engine.Analysis.Configuration;
using OBNOZO.Sdk;

internal static partial class VisitorConfigurationFactory
{
    private static readonly ILog logger = LogManager.GetLogger(EncodedStringLoader.DecryptString(2070541130));

    internal static VisitorConfiguration BuildVisitorConfiguration(this OBNOZOSettings settings, VisitorMetadata visitorMetadata, IVisitor visitor)
    {
        OBNOZO.Sdk.Utilities.Contract.RequiresArgumentNonNull(() => settings, settings);
        OBNOZO.Sdk.Utilities.Contract.RequiresArgumentNonNull(() => visitorMetadata, visitorMetadata);

        // Rule-level filtering applies only when analyzer-level filtering is on; otherwise
        // allowOnlyEnabledRules stays false.
        var allowOnlyEnabledAnalyzers = settings.AllowOnlyEnabledAnalyzers;
        var allowOnlyEnabledRules = false;

        if (allowOnlyEnabledAnalyzers)
            allowOnlyEnabledRules = settings.AllowOnlyEnabledRules;


        var vAnalyzer = visitor.GetAnalyzer();
        
        // In demo mode, every analyzer except one returns here disabled.
        if (LicenseValidator.IsDemoMode() && vAnalyzer.AnalyzerFullName != EncodedStringLoader.DecryptString(2070541136))
        {
            logger.Debug(string.Format(EncodedStringLoader.DecryptString(2070541090), visitorMetadata.CheckId, visitorMetadata.Name, EncodedStringLoader.DecryptString(2070541057)));
            return VisitorConfiguration.CreateDefault();
        }

        var vGroupname = visitorMetadata.VisitorGroup.GetVisitorGroupMetadata().Name;

        // The first matching entry wins, so the order of entries in the settings decides between
        // duplicates.
        var sAnalyzer = settings.Analyzers.FirstOrDefault(_ => _.IsMatch(vAnalyzer, vGroupname));

        if (sAnalyzer != null)
        {
            if (sAnalyzer.Disabled)
            {
                logger.Debug(string.Format(EncodedStringLoader.DecryptString(2070541090), visitorMetadata.CheckId, visitorMetadata.Name, EncodedStringLoader.DecryptString(2070541309)));
                return VisitorConfiguration.CreateDefault();
            }
        }
        else if (allowOnlyEnabledAnalyzers)
        {
            // Without a matching analyzer entry, the method returns early only when
            // allowOnlyEnabledAnalyzers is set; otherwise it continues with sAnalyzer null.
            logger.Debug(string.Format(EncodedStringLoader.DecryptString(2070541090), visitorMetadata.CheckId, visitorMetadata.Name, EncodedStringLoader.DecryptString(2070541309)));
            return VisitorConfiguration.CreateDefault();
        }
            
            
        // Groups are searched across all analyzers that pass IsAnalyzerApplicable, not only in
        // sAnalyzer. A null Groups array counts as empty.
        var sGroup = settings.Analyzers.Where(IsAnalyzerApplicable).SelectMany(_ => _.Groups ?? new OBNOZOSettingsAnalyzerRuleGroup[0]).FirstOrDefault(_ => _.IsMatch(vAnalyzer, vGroupname));

        OBNOZOSettingsAnalyzerRuleGroupRule sRule = null;

        // With no group match, sRule also stays null, so only the global and analyzer properties
        // are layered.
        if (sGroup == null)
        {
            logger.Debug(string.Format(EncodedStringLoader.DecryptString(2070541090), visitorMetadata.CheckId, visitorMetadata.Name, EncodedStringLoader.DecryptString(2070541254)));
        }
        else
        {
            // A group counts as disabled only when Disabled is explicitly specified.
            if (sGroup.DisabledSpecified && sGroup.Disabled)
            {
                logger.Debug(string.Format(EncodedStringLoader.DecryptString(2070541090), visitorMetadata.CheckId, visitorMetadata.Name, EncodedStringLoader.DecryptString(2070541221)));
                return VisitorConfiguration.CreateDefault();
            }

            // When Rules is null, sRule stays null and allowOnlyEnabledRules is not consulted.
            if (sGroup.Rules != null)
            {
                sRule = sGroup.Rules.FirstOrDefault(_ => _.IsMatch(vAnalyzer, visitorMetadata.CheckId));

                if (sRule == null)
                {
                    if (allowOnlyEnabledRules)
                    {
                        logger.Debug(string.Format(EncodedStringLoader.DecryptString(2070541090), visitorMetadata.CheckId, visitorMetadata.Name, EncodedStringLoader.DecryptString(2070541215)));
                        return VisitorConfiguration.CreateDefault();
                    }

                    logger.Debug(string.Format(EncodedStringLoader.DecryptString(2070541090), visitorMetadata.CheckId, visitorMetadata.Name, EncodedStringLoader.DecryptString(2070540298)));
                }
                else
                {
                    if (sRule.DisabledSpecified && sRule.Disabled)
                    {
                        logger.Debug(string.Format(EncodedStringLoader.DecryptString(2070541090), visitorMetadata.CheckId, visitorMetadata.Name, EncodedStringLoader.DecryptString(2070540460)));
                        return VisitorConfiguration.CreateDefault();
                    }
                    logger.Debug(string.Format(EncodedStringLoader.DecryptString(2070541090), visitorMetadata.CheckId, visitorMetadata.Name, EncodedStringLoader.DecryptString(2070540460)));


                    // The override must reach the metadata before SetSeverityFromMetadata reads it
                    // below. A null or empty Severity keeps the metadata's own severity.
                    if (!string.IsNullOrEmpty(sRule.Severity))
                    {
                        visitorMetadata.OverrideSeverity(sRule.Severity);
                    }
                }
            }
        }

        var configuration = new VisitorConfiguration();

        configuration.SetEnabled(true);
        configuration.SetName(visitorMetadata.FullName);
        configuration.SetSeverityFromMetadata(visitorMetadata);

        // Layering example: global {A=1} followed by rule {A=2} leaves A=2.
        UpdateConfiguration(configuration, settings.Properties);

        if (sAnalyzer != null)
        {
            UpdateConfiguration(configuration, sAnalyzer.Properties);
            configuration.SetReference(sAnalyzer.Comment);
        }

        if (sGroup != null)
        {
            UpdateConfiguration(configuration, sGroup.Properties);
            configuration.SetDescription(sGroup.Comment);
        }

        if (sRule != null)
        {
            UpdateConfiguration(configuration, sRule.Properties);
            configuration.SetCategory(sRule.Comment);
        }

        return configuration;
    }

    /// <summary>
    /// Groups are looked up only in analyzers that are not disabled.
    /// </summary>
    private static bool IsAnalyzerApplicable(OBNOZOSettingsAnalyzer analyzer)
    {
        return !analyzer.Disabled;
    }

    private static void UpdateConfiguration(VisitorConfiguration configuration, OBNOZOSettingsAnalyzerRuleProperty[] properties)
    {
        // A level without properties adds nothing.
        if (properties == null)
            return;

        foreach (var property in properties)
        {
            // Overwrites an existing key or adds a new one, so a repeated key within one array
            // ends with its last value.
            if (configuration.GetOptions().ContainsKey(property.Key))
            {
                configuration.GetOptions()[property.Key] = property.Value;
            }
            else
            {
                configuration.GetOptions().Add(property.Key, property.Value);
            }
        }
    }
}
