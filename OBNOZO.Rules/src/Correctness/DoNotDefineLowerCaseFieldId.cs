/*
 * Flags every field that carries the lower-case 'Id' attribute, raising one warning per field. The
 * test is presence only: any non-null Id, even an empty string, triggers it, and the value itself
 * is never read.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Rules;

namespace OBNOZO.Rules.Correctness
{
    /// <summary>
    /// The <see cref="DoNotDefineLowerCaseFieldId"/> rule validates 
    /// that <see cref="FieldDefinition"/> does not declare the lower case <see cref="FieldDefinition.Id"/> attribute
    /// </summary>
    [RuleMetadata(
        typeof(CorrectnessGroup), 
        CheckId = "SPC015109",
        DisplayName = "Do not define lower case attribute 'Id' in Field",
        DefaultSeverity = Severity.Warning, 
        Description = "The Field ID must be define in upper case attribute 'ID', not in the lower case attribute 'Id'.",
        Message = "Do not define lower case attribute 'Id' in Field '{0}'.",
        SharePointVersion = new string[] { "12", "14", "15", "16" },
        Resolution = @"Define the id in attribute 'ID' (upper case) and remove the lower attribute 'Id'. 
<strong>Bad Practice</strong> 
<code><Elements xmlns=""http://schemas.microsoft.com/sharepoint/""> 
  <Field  
<b>    Id=""{060E50AC-E9C1-4D3C-B1F9-DE0BCAC300F6}"" 
</b>    Name=""Amount"" 
    DisplayName=""Amount"" 
    ... /> 
</Elements></code><strong>Good Practice</strong> 
<code><Elements xmlns=""http://schemas.microsoft.com/sharepoint/""> 
  <Field  
<b>    ID=""{060E50AC-E9C1-4D3C-B1F9-DE0BCAC300F6}"" 
</b>    Name=""Amount"" 
    DisplayName=""Amount"" 
    ... /> 
</Elements></code>")]
    public class DoNotDefineLowerCaseFieldId : Rule<FieldDefinition>
    {
        /// <summary>
        /// Check the field does not declare the 'Id' attribute
        /// </summary>
        /// <param name="field"></param>
        /// <param name="notifications"></param>
        public override void Visit(FieldDefinition field, NotificationCollection notifications)
        {
            // check for obsolete lower 'Id' attribute
            if (field.Id != null)
            {
                // The template's single placeholder receives field.Name, so a field without a Name
                // formats as an empty name. This overload takes no property selector, so the
                // finding points at the field element rather than at the Id attribute.
                Notify<FieldDefinition>(field, string.Format(this.MessageTemplate(), field.Name), notifications, field.GetSuppressMessageInfo());
            }
        }
    }
}
