/*
 * Reports each field type definition that declares a field named InternalType, raising one warning
 * per field type when its InternalTypeSpecified flag is true.
 */
using System.Linq;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Extensions;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.Rules;

namespace OBNOZO.Rules.Supportability
{
  [RuleMetadata(typeof(CorrectnessGroup),
    CheckId = "SPC012202",
    DisplayName = "Do not declare field 'InternalType' in FieldTypes",
    Description = "Do not use a <Field Name=\"InternalType\"> element in a custom field type definition.",
    DefaultSeverity = Severity.Warning,
    SharePointVersion = new[] { "12", "14", "15", "16" },
    Message = "Do not declare field 'InternalType' in FieldType '{0}'.",
    Resolution = "Remove field 'InternalType' from a FieldType.\r\n MSDN: InternalType represents an internal base type. Do not use a <Field Name=\"InternalType\"> element in your custom field type definitions."
    )]
  public class DoNotDeclareInternalTypeInFieldTypes : Rule<FieldTypesFieldType>
  {
    public override void Visit(FieldTypesFieldType fieldType, NotificationCollection notifications)
    {
      // Only a true flag counts. Any other value leaves no notification, so this rule reports a
      // field type at most once.
      if (fieldType.InternalTypeSpecified == true)
      {
        var message = string.Format(this.MessageTemplate(), fieldType.ReadableElementName);
        // The notification is attached to the field type itself, not to the solution that contains
        // it.
        this.Notify(fieldType, message, notifications, fieldType.GetSuppressMessageInfo());
      }
    }
  }
}
