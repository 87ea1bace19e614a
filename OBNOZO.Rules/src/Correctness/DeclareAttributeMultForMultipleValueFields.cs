/*
 * Warns when a field whose Type is 'UserMulti' or 'LookupMulti' does not declare Mult as true.
 * Fields inside a list definition and fields without a Type are skipped. Of the rest, only the two
 * multi-value types are examined, and at most one warning is raised per field.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Rules;

using OBNOZO.Sdk.Model.Extensions;

namespace OBNOZO.Rules.Correctness
{
    /// <summary>
    /// The <see cref="DeclareAttributeMultForMultipleValueFields"/> rule validates 
    /// the declaration of attribute 'Mult' for fields Type='LookupMulti' or Type='UserMulti'
    /// </summary>
    [RuleMetadata(
        typeof(CorrectnessGroup),
        CheckId = "SPC015111", 
        DisplayName = "Declare attribute 'Mult' for Type 'LookupMulti' and 'UserMulti'",
        DefaultSeverity = Severity.Warning, 
        Description = "If attribute 'Type' of a field is 'LookupMulti' or 'UserMulti' the attribute 'Mult' must be set to TRUE.",
        Message = "Add attribute 'Mult' with value 'TRUE' to field '{0}'.",
        SharePointVersion = new string[] { "12", "14", "15", "16" },
        Links = new[] { "See Remarks in Field Schema", "http://msdn.microsoft.com/en-us/library/aa979575.aspx" },
        Resolution = @"Add the attribute 'Mult' with value 'TRUE' according to MSDN: 'In order to allow enter multiple values into field with Type=""UserMulti"" you must set attribute Mult=""TRUE"".'. This is also necessary for Type 'LookupMulti'. See sample below: 
<code><Elements xmlns=""http://schemas.microsoft.com/sharepoint/""> 
   ... 
   <Field 
      ID=""{060e50ac-e9c1-4d3c-b1f9-de0bcac300f6}"" 
      Name=""Amount"" 
      DisplayName=""Amount"" 
      Type=""UserMulti"" 
<b>      Mult=""TRUE""</b> 
      Group=""Financial Columns"" /> 
   ... 
</Elements></code>")]
    public class DeclareAttributeMultForMultipleValueFields : Rule<FieldDefinition>
    {
        // The Type test uses ordinal, case-sensitive Equals, so 'usermulti' or 'LOOKUPMULTI' are
        // never checked. A missing Mult attribute and a Mult value that IsTrue rejects are treated
        // the same way.
        public override void Visit(FieldDefinition field, NotificationCollection notifications)
        {
            // if the parent is a list
            if (field.Parent is ListDefinition)
            {
                // in this case you don't have to declare the attribute 
                return;
            }

            // if the Type attribute is empty you can't verify multiple value
            if (string.IsNullOrEmpty(field.Type))
            {
                return;
            }

            // check for multple value fields
            if (field.Type.Equals("UserMulti") || field.Type.Equals("LookupMulti"))
            {
                // if Mult not specifed or false return a notification
                if (!field.MultSpecified || !field.Mult.IsTrue())
                {
                    // The template's only placeholder is the field's readable name.
                    string message = string.Format(this.MessageTemplate(), field.ReadableElementName);
                    // The finding is attached to the field's ID attribute, which gives it a
                    // location even when Mult is absent.
                    Notify<FieldDefinition, string>(field, message, notifications, f => f.ID, field.GetSuppressMessageInfo());
                }
            }
        }
    }
}
