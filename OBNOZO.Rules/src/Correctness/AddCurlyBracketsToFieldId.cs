/*
 * Reports a field whose ID attribute lacks an opening or a closing curly bracket; fields without
 * an ID are skipped.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Rules;

namespace OBNOZO.Rules.Correctness
{
    /// <summary>
    /// Verify that the attribute "ID" in fields has curly brackets ("{...}").
    /// </summary>
    [RuleMetadata(typeof(CorrectnessGroup),
        CheckId = "SPC015102",
        DisplayName = "Add curly brackets to Field ID",
        Description = "Field ID must contain curly brackets.",
        DefaultSeverity = Severity.Error,
        SharePointVersion = new string[] { "12", "14", "15", "16" }, Message = "Add curly brackets to ID of Field '{0}'.",
        Resolution = "The attribute 'ID' of a Field must start and end with curly brackets. Sample (MSDN): \r\n" +
 "<code><Field \r\n" +
 "   ID=\"{060E50AC-E9C1-4D3C-B1F9-DE0BCAC300F6}\" \r\n" +
 "   Name=\"Amount\" \r\n" +
 "   DisplayName=\"Amount\"> \r\n" +
 "   ... \r\n" +
 "</Field></code>",
        Remarks = "The MSDN documentation states that 'The value SHOULD be the string representation of a GUID contained within " +
 "braces ({})'. OBNOZO requires the curly brackets."
        )]
    public class AddCurlyBracketsToFieldId : Rule<FieldDefinition>
    {
        public override void Visit(FieldDefinition field, NotificationCollection notifications)
        {
            if (string.IsNullOrEmpty(field.ID)) return;
            // Both brackets must occur somewhere in the ID, and their position is not tested. For
            // example, '060E50AC-E9C1-4D3C-B1F9-DE0BCAC300F6' and
            // '{060E50AC-E9C1-4D3C-B1F9-DE0BCAC300F6' are reported, while the same value wrapped
            // in both brackets passes.
            if (!field.ID.Contains(OBNOZO.Sdk.Model.Constants.CurlyBracketsOpeningTag) || 
                !field.ID.Contains(OBNOZO.Sdk.Model.Constants.CurlyBracketsClosingTag))
            {
                var message = string.Format(this.MessageTemplate(), field.ReadableElementName);
                // The notification is anchored to the field's ID attribute so the value can be
                // located.
                Notify(field, message, notifications, f => f.ID, field.GetSuppressMessageInfo());
            }
        }
    }
}
