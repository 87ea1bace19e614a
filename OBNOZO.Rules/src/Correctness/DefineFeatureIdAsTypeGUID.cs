/*
 * Reports a feature whose non-empty Id cannot be parsed as a GUID, echoing the current value in
 * the message. An empty Id is left to DeclareRequiredAttributesInFeature.
 */
namespace OBNOZO.Rules.Correctness
{
    using System;

    using OBNOZO.Sdk;
    using OBNOZO.Sdk.Model;
    using OBNOZO.Sdk.Rules;
    using OBNOZO.Sdk.Rules.Correctness;

    [RuleMetadata(
        typeof(CorrectnessGroup), 
        CheckId = "SPC012102",
        DisplayName = "Define a valid GUID for attribute 'Id' in Feature", 
        Description =
            "The attribute 'Id' in Feature must be a valid GUID.",
        SharePointVersion = new[] { "12", "14", "15", "16" }, 
        DefaultSeverity = Severity.Error,
        Message = "Define a valid GUID for attribute 'Id' in Feature '{0}'. Current value is '{1}'.", 
        Resolution =
            "Ensure that attribute 'Id' in a Feature is a valid GUID. ",
        Remarks = "The documentation only states that Feature Id is of type text and contains the GUID of the Feature. It is assumed that Id must be of type GUID.")]
    public class DefineFeatureIdAsTypeGUID : Rule<FeatureDefinition>
    {
        #region Override Methods

        public override void Visit(FeatureDefinition target, NotificationCollection notifications)
        {
            // The documentation only states that Feature Id is of type text and contains the GUID of the Feature. It is assumed that Id must be of type GUID.
            Guid result;
            // Guid.TryParse accepts several layouts, including 32 hex digits with or without
            // hyphens and enclosed in braces or parentheses, so only text that fits none of them
            // is reported; the parsed value itself is discarded.
            if (!string.IsNullOrEmpty(target.Id) && !Guid.TryParse(target.Id, out result))
            {
                // The readable name fills '{0}' and the raw Id text fills '{1}'.
                var message = string.Format(this.MessageTemplate(), target.ReadableElementName, target.Id);
                this.Notify(target, message, notifications, t => t.Id, target.GetSuppressMessageInfo());
            }
        }

        #endregion
    }
}
