/*
 * Reports custom field type declarations that lack a FieldTypeClass field. Visit runs once per
 * FieldTypesFieldType and raises a single error naming the field type when the model marks that
 * field as not specified.
 */
using System;
using OBNOZO.Sdk.Rules;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;

namespace OBNOZO.Rules.Correctness
{
    /// <summary>
    /// SPC012206: Declare field 'FieldTypeClass' in FieldType
    /// </summary>
    [RuleMetadata(typeof(CorrectnessGroup),
        CheckId = "SPC012206",
        DisplayName = "Declare field 'FieldTypeClass' in FieldType",
        Description = "Field <Field Name=\"FieldTypeClass\" /> is an optional element, but required for all custom field types. Represents the strong name of the field type class library.",
        DefaultSeverity = Severity.Error,
        SharePointVersion = new[] { "12", "14", "15","16" },
        Message = "Add missing field 'FieldTypeClass' to FieldType '{0}'.",
        Resolution = @"Add <Field Name=""FieldTypeClass"" /> to custom field types. See sample below: 
<code><Field> 
   <Field Name=""TypeName"">RegularExpressionField</Field> 
   <Field Name=""FieldTypeClass"">CustomFieldTypes.RegularExpression.RegularExpressionField, CustomFieldTypes.RegularExpression, Version=1.0.0.0, Culture=neutral, PublicKeyToken=57e55365ec0ce80a</Field> 
   ... 
</Field></code> 
")]
    public class DeclareFieldTypeClassInFieldType : Rule<FieldTypesFieldType>
    {
        public override void Visit(FieldTypesFieldType target, NotificationCollection notifications)
        {
            // Only presence is tested, through the Specified flag. The class name text is not
            // examined, including whether it is a full strong name with version, culture and
            // public key token.
            if (!target.FieldTypeClassSpecified)
            {
                var message = string.Format(this.MessageTemplate(), target.ReadableElementName);
                Notify(target, message, notifications, target.GetSuppressMessageInfo());
            }
        }
    }
}
