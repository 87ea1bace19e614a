/*
 * Reports a feature whose Id contains a curly brace anywhere in its text. Empty Ids are left to
 * DeclareRequiredAttributesInFeature.
 */
namespace OBNOZO.Rules.Correctness
{
    using System.Linq;

    using OBNOZO.Sdk;
    using OBNOZO.Sdk.Model;
    using OBNOZO.Sdk.Rules;
    using OBNOZO.Sdk.Rules.Correctness;

    [RuleMetadata(
        typeof(CorrectnessGroup), 
        CheckId = "SPC012133",
        DisplayName = "Do not define Feature Id with curly brackets",
        Description =
            "A Feature Id should not contain curly brackets at the beginning and end.", 
        SharePointVersion = new[] { "12", "14", "15", "16" },
        DefaultSeverity = Severity.CriticalWarning,
        Message =
            "Remove curly brackets in Id of Feature '{0}'.",
        Resolution =
            "A Feature should not use curly brackets in Feature Id. \r\n" + 
            "Although the feature will work as expected it is recommended to remove curly brackets for consistency. \r\n" +
            "Sample (MSDN): \r\n" +
            "<code>"+
"<Feature \r\n"+
"   Id=\"11111111-1111-1111-1111-11111111111\" \r\n"+
"   Title=\"Location Services\" \r\n"+
"   Scope=\"Web\"> \r\n" +
"   ... \r\n"+
"</Feature>" +
            "</code>")]
    public class DefineFeatureIdWithoutCurlyBrackets : Rule<FeatureDefinition>
    {
        #region Override Methods

        public override void Visit(FeatureDefinition target, NotificationCollection notifications)
        {
            // The null or empty guard keeps the Contains calls from running on null, and leaves a
            // missing Id to the required-attributes rule.
            if (!string.IsNullOrEmpty(target.Id))
            {
                // Either brace at any position triggers the rule, so both a fully braced Id such
                // as "{...}" and one with a single trailing "}" are reported; Guid.TryParse
                // accepts the braced form, so such an Id passes DefineFeatureIdAsTypeGUID and is
                // flagged only here.
                if (target.Id.Contains("{") || target.Id.Contains("}"))
                {
                    var message = string.Format(this.MessageTemplate(), target.ReadableElementName);
                    this.Notify(target, message, notifications, t => t.Id, target.GetSuppressMessageInfo());
                }
            }
        }

        #endregion
    }
}
