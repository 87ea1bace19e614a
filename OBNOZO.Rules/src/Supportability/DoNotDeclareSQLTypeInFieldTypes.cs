/*
 * Reports each field type definition that declares a field named SQLType, raising at most one
 * warning per field type based on its SQLTypeSpecified flag.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Extensions;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.Rules;

namespace OBNOZO.Rules.Supportability
{
  [RuleMetadata(typeof(CorrectnessGroup),
    CheckId = "SPC012203",
    DisplayName = "Do not declare field 'SQLType' in FieldTypes",
    Description = "Do not use a <Field Name=\"SQLType\"> element in a custom field type definition. " +
    "The field represents the SQL data type that will be used to store the data in the content database, but cannot be used in custom field types.",
    DefaultSeverity = Severity.Warning,
    SharePointVersion = new[] { "12", "14", "15", "16" },
    Message = "Do not declare field 'SQLType' in FieldType '{0}'.",
    Resolution = "Remove field 'SQLType'. \r\n MSDN: Represents the SQL data type that will be used to store the data in the content database. Do not use a <Field Name=\"SQLType\"> element in your custom field type definitions."
    )]
  public class DoNotDeclareSQLTypeInFieldTypes : Rule<FieldTypesFieldType>
  {
    public override void Visit(FieldTypesFieldType fieldType, NotificationCollection notifications)
    {
      // Only a true flag triggers the warning, and a field type without the flag produces no
      // notification.
      if (fieldType.SQLTypeSpecified == true)
      {
        // The message names the field type by its readable element name, and the suppression info
        // is read from the same field type.
        var message = string.Format(this.MessageTemplate(), fieldType.ReadableElementName);
        this.Notify(fieldType, message, notifications, fieldType.GetSuppressMessageInfo());
      }
    }
  }
}
