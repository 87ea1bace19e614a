/*
 * Reports a content type whose ID or Name is missing or empty, as an informational finding. Each
 * attribute is tested on its own, so a content type lacking both gets two findings. The message's
 * first placeholder is the missing attribute's label, and the second is the content type's
 * readable name.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Rules;

namespace OBNOZO.Rules.Correctness
{
    /// <summary>
    /// The <see cref="DeclareRequiredAttributesInContentType"/> rule validates 
    /// that also required attributes are declared for ContentTypes
    /// </summary>
    [RuleMetadata(
        typeof(CorrectnessGroup), 
        CheckId = "SPC015203", 
        DisplayName = "Declare required attributes in ContentType",
        DefaultSeverity = Severity.Information, 
        Description = "Required attributes ID and Name must be declared in ContentType.",
        Message = "Add missing attribute '{0}' to ContentType '{1}'.",
        SharePointVersion = new string[] { "12", "14", "15", "16" },
        Resolution = @"Add missing attribute 'ID' and 'Name' to ContentType. See sample below: 
<code><ContentType 
<b>   ID=""0x0101"" 
   Name=""$Resources:Document"" 
</b>   Group=""$Resources:Document_Content_Types"" 
   Description=""$Resources:DocumentCTDesc"" 
   V2ListTemplateName=""doclib"" 
   Version=""0""> 
   <FieldRefs> 
      <RemoveFieldRef ID=""{ae069f25-3ac2-4256-b9c3-15dbc15da0e0}"" Name=""GUID"" /> 
      <FieldRef ID=""{5f47e085-2150-41dc-b661-442f3027f552}"" Name=""SelectFilename"" /> 
      ... 
   </FieldRefs>   
</ContentType></code> 
")]
    public class DeclareRequiredAttributesInContentType : Rule<ContentTypeDefinition>
    {
        public override void Visit(ContentTypeDefinition target, NotificationCollection notifications)
        {
            // validate ID
            if (string.IsNullOrEmpty(target.ID))
            {
                // Reached for both a null ID and an empty ID.
                string message = string.Format(this.MessageTemplate(), "ID", target.ReadableElementName);
                Notify<ContentTypeDefinition, string>(target, message, notifications, f => f.Name, target.GetSuppressMessageInfo());
            }

            // validate Name
            if (string.IsNullOrEmpty(target.Name))
            {
                // Like the ID check, this runs whether or not the ID check above fired.
                string message = string.Format(this.MessageTemplate(), "Name", target.ReadableElementName);
                Notify<ContentTypeDefinition, string>(target, message, notifications, f => f.ID, target.GetSuppressMessageInfo());
            }
       }
    }
}
