/*
 * Reports any field that declares the FromBaseType attribute, whatever its value, and names the
 * field by its ID.
 */
namespace OBNOZO.Rules.Correctness
{
    using OBNOZO.Sdk;
    using OBNOZO.Sdk.Model;
    using OBNOZO.Sdk.Rules;
    using OBNOZO.Sdk.Rules.Correctness;

    [RuleMetadata(
        typeof(CorrectnessGroup), 
        CheckId = "SPC015107",
        DisplayName = "Do not use deprecated attribute 'FromBaseType'",
        Description =
            "Attribute 'FromBaseType' is deprecated in favor of the Sealed attribute.", 
        SharePointVersion = new[] { "12", "14", "15", "16" },
        DefaultSeverity = Severity.Warning,
        Message = "Do not use deprecated attribute 'FromBaseType' in Field '{0}' in favor of the Sealed attribute.",
        Resolution = "Do not use deprecated attribute 'FromBaseType' in Field in favor of the Sealed attribute.")]
    public class DoNotUseDeprecatedAttributeFromBaseTypeInField : Rule<FieldDefinition>
    {
        #region Override Methods

        public override void Visit(FieldDefinition target, NotificationCollection notifications)
        {
            // Only the presence flag is tested, so even an explicit false value is reported.
            if (target.FromBaseTypeSpecified)
            {
                var message = string.Format(this.MessageTemplate(), target.ID);
                // The notification points at the FromBaseType attribute itself.
                this.Notify(target, message, notifications, t => t.FromBaseType, target.GetSuppressMessageInfo());
            }
        }

        #endregion
    }
}
