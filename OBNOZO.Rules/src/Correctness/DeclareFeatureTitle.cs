/*
 * Reports features whose Title is null or empty. Because there is no Title attribute to point at,
 * the notification is anchored on the feature's Id. A title made only of whitespace counts as
 * present.
 */
namespace OBNOZO.Rules.Correctness
{
    using OBNOZO.Sdk;
    using OBNOZO.Sdk.Model;
    using OBNOZO.Sdk.Rules;
    using OBNOZO.Sdk.Rules.Correctness;

    [RuleMetadata(
        typeof(CorrectnessGroup), 
        CheckId = "SPC012131",
        DisplayName = "Declare attribute 'Title' in Feature", 
        Description =
            "A Feature should have a Title.", 
        SharePointVersion = new[] { "12", "14", "15", "16" },
        DefaultSeverity = Severity.CriticalWarning,
        Message =
            "Define attribute 'Title' in Feature '{0}'. " +
            "Although the attribute 'Title' is optional text, a valid title should be provided to describe the functionality of the feature.",
        Resolution = "Add attribute 'Title' and describe the main purpose of the Feature. ")]
    public class DeclareFeatureTitle : Rule<FeatureDefinition>
    {
        #region Override Methods

        public override void Visit(FeatureDefinition target, NotificationCollection notifications)
        {
            // Only absence is checked here; an over-long title is reported separately by
            // DefineFeatureTitleWithMax255Characters, which itself skips empty titles.
            if (string.IsNullOrEmpty(target.Title))
            {
                var message = string.Format(this.MessageTemplate(), target.ReadableElementName);
                this.Notify(target, message, notifications, t => t.Id, target.GetSuppressMessageInfo());
            }
        }

        #endregion
    }
}
