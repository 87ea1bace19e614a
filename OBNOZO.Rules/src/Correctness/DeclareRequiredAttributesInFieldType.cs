/*
 * Reports field type declarations that omit any of five required fields. Visit tests the Specified
 * flag of Filterable, ParentType, Sortable, TypeDisplayName and TypeName in turn. Each missing
 * field raises its own critical warning from the shared message template, filled with the field
 * name first and the field type's readable name second.
 */
using OBNOZO.Sdk.Rules;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;

namespace OBNOZO.Rules.Correctness
{
    /// <summary>
    /// SPC012201: Declare required fields Filterable, ParentType, Sortable, TypeDisplayName and TypeName in FieldType
    /// </summary>
    [RuleMetadata(typeof(CorrectnessGroup),
        CheckId = "SPC012201",
        DisplayName = "Declare required fields in FieldType",
        Description = "Required fields Filterable, ParentType, Sortable, TypeDisplayName and TypeName must be declared in FieldType",
        DefaultSeverity = Severity.CriticalWarning,
        SharePointVersion = new[] { "12", "14", "15","16" },
        Message = "Add missing field '{0}' to FieldType '{1}'.",
        Resolution = @"Add missing fields to FieldType. See sample below: 
<code><FieldTypes> 
  <FieldType> 
    <b><Field Name=""TypeName"">SocialSecurityNumber</Field> 
    <Field Name=""ParentType"">Text</Field> 
    <Field Name=""TypeDisplayName"">Social Security Number</Field> 
    <Field Name=""Sortable"">TRUE</Field> 
    <Field Name=""Filterable"">TRUE</Field></b> 
    ...    
  </FieldType> 
</FieldTypes></code> 
")]
    public class DeclareRequiredAttributesInFieldType : Rule<FieldTypesFieldType>
    {
        public override void Visit(FieldTypesFieldType target, NotificationCollection notifications)
        {
            // The five checks are independent and none returns early. A field type declaring none
            // of the fields gets five notifications in this fixed order, and one declaring all
            // five gets none.
            if (!target.FilterableSpecified)
            {
                var message = string.Format(this.MessageTemplate(), "Filterable", target.ReadableElementName);
                Notify(target, message, notifications, target.GetSuppressMessageInfo());
            }
            if (!target.ParentTypeSpecified)
            {
                var message = string.Format(this.MessageTemplate(), "ParentType", target.ReadableElementName);
                Notify(target, message, notifications, target.GetSuppressMessageInfo());
            }
            if (!target.SortableSpecified)
            {
                var message = string.Format(this.MessageTemplate(), "Sortable", target.ReadableElementName);
                Notify(target, message, notifications, target.GetSuppressMessageInfo());
            }
            if (!target.TypeDisplayNameSpecified)
            {
                var message = string.Format(this.MessageTemplate(), "TypeDisplayName", target.ReadableElementName);
                Notify(target, message, notifications, target.GetSuppressMessageInfo());
            }
            // Only presence is checked. The values of the fields, such as whether Sortable holds
            // TRUE or FALSE, are not inspected here.
            if (!target.TypeNameSpecified)
            {
                var message = string.Format(this.MessageTemplate(), "TypeName", target.ReadableElementName);
                Notify(target, message, notifications, target.GetSuppressMessageInfo());
            }
        }
    }
}
