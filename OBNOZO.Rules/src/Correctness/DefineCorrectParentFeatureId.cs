/*
 * Reports a content type that sets FeatureId to a value other than the ID of the feature that
 * deploys it. The expected value is built from the owning feature's ID, wrapped in curly brackets
 * where they are missing. It is then compared with the declared value, ignoring case.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Rules;

namespace OBNOZO.Rules.Correctness
{
    /// <summary>
    /// Verify that the attribute 'FeatureId' is defined in content types with correct GUID (including braces).
    /// </summary>
    [RuleMetadata(typeof(CorrectnessGroup),
        CheckId = "SPC015210",
        DisplayName = "Define correct parent FeatureId in ContentType",
        Description = "If ContentType defines attribute 'FeatureId' the value must be correct and include braces.",
        DefaultSeverity = Severity.CriticalWarning,
        SharePointVersion = new string[] { "12", "14", "15", "16" }, Message = "Add correct reference to parent Feature in ContentType '{0}' (current value '{1}', expected value '{2}').",
        Resolution = "Change to attribute 'FeatureId' to the correct Id of the parent Feature."
        )]
    public class DefineCorrectParentFeatureId : Rule<ContentTypeDefinition>
    {
        public override void Visit(ContentTypeDefinition target, NotificationCollection notifications)
        {
            // Only content types inside an element manifest that declare FeatureId are checked. An
            // empty FeatureId counts as absent, and nothing is reported.
            if (target.Parent is ElementManifestReference && !string.IsNullOrEmpty(target.FeatureId))
            {
                FeatureDefinition definition = ((ElementManifestReference)target.Parent).Parent;
                var currentFeatureId = definition.Id;
                // Each bracket is added only if missing, so 'ABC' becomes '{ABC}' while '{ABC}'
                // stays unchanged.
                if (!currentFeatureId.StartsWith(OBNOZO.Sdk.Model.Constants.CurlyBracketsOpeningTag))
                    currentFeatureId = OBNOZO.Sdk.Model.Constants.CurlyBracketsOpeningTag + currentFeatureId;
                if (!currentFeatureId.EndsWith(OBNOZO.Sdk.Model.Constants.CurlyBracketsClosingTag))
                    currentFeatureId = currentFeatureId + OBNOZO.Sdk.Model.Constants.CurlyBracketsClosingTag;
                // The comparison is ordinal and ignores case. A declared '{abc}' matches a feature
                // ID of 'ABC', but a declared 'ABC' without braces does not match '{ABC}' and is
                // reported.
                if (!string.Equals(target.FeatureId, currentFeatureId,System.StringComparison.OrdinalIgnoreCase))
                {
                    var message = string.Format(this.MessageTemplate(), target.ReadableElementName, target.FeatureId, currentFeatureId, definition.ReadableElementName);
                    // The notification points at the FeatureId attribute, and the message shows
                    // both the current and the expected value.
                    Notify(target, message, notifications, t => t.FeatureId, target.GetSuppressMessageInfo());
                }
            }
        }
    }
}
