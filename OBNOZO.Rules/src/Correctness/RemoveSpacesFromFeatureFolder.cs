/*
 * Reports a feature whose FeatureName, the name checked as its folder, contains any whitespace
 * character. A single compiled pattern is held per rule instance and reused for every feature
 * visited.
 */
namespace OBNOZO.Rules.Correctness
{
    using OBNOZO.Sdk;
    using OBNOZO.Sdk.Model;
    using OBNOZO.Sdk.Rules;
    using OBNOZO.Sdk.Rules.Correctness;

    [RuleMetadata(
        typeof(CorrectnessGroup), 
        CheckId = "SPC012103",
        DisplayName = "Remove spaces from Feature folder",
        Description =
            "SharePoint Foundation supports no spaces for Feature folder and file names.",
        SharePointVersion = new[] { "12", "14", "15", "16" },
        DefaultSeverity = Severity.CriticalWarning,
        Message = "The folder of Feature '{0}' cannot contain spaces.", 
        Resolution =
            "Remove whitespaces from the Feature folder. " +
            "MSDN: 'SharePoint Foundation supports only low-order ASCII characters, and no spaces, for Feature folder and file names.'",
        Links = new[]{
            "Feature Element, see section 'Remarks'", 
                    "http://msdn.microsoft.com/en-us/library/ms436075.aspx"})]
    public class RemoveSpacesFromFeatureFolder : Rule<FeatureDefinition>
    {
        // The class [\s] matches one whitespace character of any kind, including spaces, tabs,
        // line breaks and other Unicode whitespace.
        private System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex(@"[\s]");

        #region Override Methods

        public override void Visit(FeatureDefinition target, NotificationCollection notifications)
        {
            // IsMatch succeeds on the first whitespace found anywhere, so "My Feature" is reported
            // while "My_Feature" is not; other non-ASCII characters are not tested.
            if(this.regex.IsMatch(target.FeatureName))
            {
                var message = string.Format(this.MessageTemplate(), target.ReadableElementName);
                this.Notify(target, message, notifications, t => t.Id, target.GetSuppressMessageInfo());
            }
        }

        #endregion
    }
}
