/*
 * Reports every field type definition that declares a PropertySchema, raising one error per field
 * type. Visit receives a single FieldTypesFieldType and reads only its PropertySchemaSpecified
 * flag. The Resolution text carries a marked-up sample in which the part to remove is shown in
 * bold.
 */
using System;
using System.Linq;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Extensions;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.Rules;

namespace OBNOZO.Rules.Supportability
{
  [RuleMetadata(typeof(CorrectnessGroup),
    CheckId = "SPC012212",
    DisplayName = "Do not use PropertySchema in FieldTypes",
    Description = "PropertySchema in FieldTypes is obsolete.",
    DefaultSeverity = Severity.Error,
    SharePointVersion = new[] { "14", "15", "16" },
    Message = "Do not define obsolete PropertySchema in FieldType '{0}'.",
    Resolution = "Remove PropertySchema from a FieldType because it is obsolete. See sample below: \r\n" +
    "<code><FieldType> \r\n  <Field Name=\"TypeName\">RegularExpressionMatch</Field> \r\n" +
    "  ... \r\n" +
    "<b>  <PropertySchema> \r\n    <Fields> \r\n      <Field Name=\"RegularExpression\" \r\n        DisplayName=\"Regular Expression To Match\" \r\n        MaxLength=\"500\" \r\n" +
    "        DisplaySize=\"100\"  \r\n        Type=\"Text\"> \r\n        <Default></Default> \r\n      </Field> \r\n    </Fields> \r\n  </PropertySchema> \r\n</b>" +
    "  ... \r\n</FieldType></code>",
    Links = new[] { "PropertySchema Element (Field Types)", "http://msdn.microsoft.com/en-us/library/aa543558.aspx", 
      "How to: Create Field Rendering Templates", "http://msdn.microsoft.com/en-us/library/bb862055.aspx"
    })]
  public class DoNotUsePropertySchemaInFieldTypes : Rule<FieldTypesFieldType>
  {
    public override void Visit(FieldTypesFieldType fieldType, NotificationCollection notifications)
    {
      // Comparing with true means only a true value triggers the error; if the flag were a
      // nullable bool, null would count as not declared.
      if (fieldType.PropertySchemaSpecified == true)
      {
        // The single placeholder gets the field type's readable element name, giving for example:
        // Do not define obsolete PropertySchema in FieldType 'X'.
        var message = string.Format(this.MessageTemplate(), fieldType.ReadableElementName);
        this.Notify(fieldType, message, notifications, fieldType.GetSuppressMessageInfo());
      }
    }
  }
}
