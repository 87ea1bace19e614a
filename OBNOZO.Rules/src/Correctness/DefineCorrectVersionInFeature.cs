/*
 * Reports Features whose Version attribute is present but is not a valid version number. Visit
 * runs once per FeatureDefinition and raises a critical warning quoting the Feature's readable
 * name and the rejected text.
 */
using System;
using OBNOZO.Sdk.Rules;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;

namespace OBNOZO.Rules.Correctness
{
    /// <summary>
    /// SPC012116: Define Version in Feature correctly
    /// </summary>
    [RuleMetadata(typeof(CorrectnessGroup),
        CheckId = "SPC012116",
        DisplayName = "Define Version in Feature correctly",
        Description = "Version in Feature should contain a correct version number.",
        DefaultSeverity = Severity.CriticalWarning,
        SharePointVersion = new[] { "14","15","16" },
        Message = "Current attribute 'Version' in feature '{0}' ('{1}') is not a correct version number.",
        Resolution = @"Change current attribute 'Version' in Feature to a correct version number (e.g. Version=""1.0.5.234""). 
" + @"If the version number is not correctly defined future feature upgrade actions may not run as exepected. Feature upgrade actions use the version number to run different operations depending on the version of the Feature.")]
    public class DefineCorrectVersionInFeature: Rule<FeatureDefinition>
    {
        public override void Visit(FeatureDefinition target, NotificationCollection notifications)
        {
            Version v;
            if (!String.IsNullOrEmpty(target.Version) && !Version.TryParse(target.Version, out v))
            {
                var message = string.Format(this.MessageTemplate(), target.ReadableElementName, target.Version);
                Notify<FeatureDefinition, string>(target, message, notifications, t=>t.Version, target.GetSuppressMessageInfo());
            }
        }
    }
}
