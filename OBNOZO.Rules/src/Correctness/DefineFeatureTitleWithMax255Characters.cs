/*
 * Reports a feature whose Title is longer than 255 characters. An empty title returns early and is
 * reported instead by DeclareFeatureTitle.
 */
namespace OBNOZO.Rules.Correctness
{
    using OBNOZO.Sdk;
    using OBNOZO.Sdk.Model;
    using OBNOZO.Sdk.Rules;
    using OBNOZO.Sdk.Rules.Correctness;

    [RuleMetadata(
        typeof(CorrectnessGroup), 
        CheckId = "SPC012104",
        DisplayName = "Define attribute 'Title' in Feature with max. 255 characters", 
        Description =
            "The attribute 'Title' of a Feature is limited to 255 characters.",
        SharePointVersion = new[] { "12", "14", "15", "16" }, 
        DefaultSeverity = Severity.CriticalWarning,
        Message = "Define attribute 'Title' in Feature '{0}' with max. 255 characters", 
        Resolution =
            "The attribute 'Title' of a Feature is limited to 255 characters. Reduce the number of characters to meet the requirement.")]
    public class DefineFeatureTitleWithMax255Characters : Rule<FeatureDefinition>
    {
        #region Override Methods

        public override void Visit(FeatureDefinition target, NotificationCollection notifications)
        {
            if (string.IsNullOrEmpty(target.Title))
            {
                // The guard also keeps the Length access from running on a null Title.
                return;
            }

            // Length counts UTF-16 code units, so a 255-character title passes and a 256-character
            // one is reported.
            if (target.Title.Length > 255)
            {
                var message = string.Format(this.MessageTemplate(), target.ReadableElementName);
                this.Notify(target, message, notifications, t => t.Title, target.GetSuppressMessageInfo());
            }
        }

        #endregion
    }
}
