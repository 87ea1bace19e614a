/*
 * Reports a content type that sets Inherits to true while its FieldRefs contain at least one
 * RemoveFieldRef element. Three conditions must hold before the child elements are examined:
 * Inherits is specified, its value is judged true by IsTrue, and a FieldRefs element exists. At
 * most one notification is produced per content type, however many RemoveFieldRef entries appear.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.Rules;
using System.Linq;

namespace OBNOZO.Rules.Correctness
{
    /// <summary>
    /// Verify that content types using 'RemoveFieldRef' do not set the attribute 'Inherits' to TRUE.
    /// </summary>
    [RuleMetadata(typeof(CorrectnessGroup),
        CheckId = "SPC015211",
        DisplayName = "Define attribute 'Inherits' to FALSE in ContentType if RemoveFieldRef are used",
        Description = "A content type should not have attribute 'Inherits' set to 'TRUE' if elements of type 'RemoveFieldRef' are used. " +
 "Set Inherits to 'FALSE' or hide the not used columns with Hidden=TRUE to remove fields from a content type.",
        DefaultSeverity = Severity.CriticalWarning,
        SharePointVersion = new string[] { "12", "14", "15", "16" }, Message = "Do not set 'Inherits' to TRUE in content type '{0}'.",
        Resolution = "A ContentType should not set 'Inherits' to TRUE because childs of type 'RemoveFieldRef' is used to remove fields from the content type. " +
 "See sample below: \r\n" +
 "<code><ContentType ID=\"0x0101\" \r\n" +
 "   Name=\"$Resources:Document\" \r\n" +
 "   Group=\"$Resources:Document_Content_Types\" \r\n" +
 "   Description=\"$Resources:DocumentCTDesc\" \r\n" +
 "   Inherits=\"FALSE\" \r\n" +
 "   <FieldRefs> \r\n" +
 "      <RemoveFieldRef ID=\"{ae069f25-3ac2-4256-b9c3-15dbc15da0e0}\" Name=\"GUID\" /> \r\n" +
 "      ... \r\n" +
 "   </FieldRefs>   \r\n" +
 "</ContentType></code> \r\n",
        Links = new string[] {
        "Issues with RemoveFieldRef and ContentTypes", "http://sharepoint-notes.example/2011/06/issues-with-removefieldref-and.html" }
       )]
    public class DefineInheritsInContentTypeWithRemoveFiedRef : Rule<ContentTypeDefinition>
    {
        public override void Visit(ContentTypeDefinition target, NotificationCollection notifications)
        {
            // InheritsSpecified separates an explicitly set attribute from a default, so content
            // types that omit Inherits are never reported. The null test on FieldRefs guards the
            // element lookup that follows.
            if (target.InheritsSpecified && target.Inherits.IsTrue() && target.FieldRefs != null)
            {
                // visit all childs
                if (target.FieldRefs.ItemsElementName.Enum().Where(item => item == ItemsChoiceType3.RemoveFieldRef).Any())
                {
                    // ItemsElementName records the element kind of each FieldRefs child. Any stops
                    // at the first RemoveFieldRef, so FieldRef entries alone never trigger the
                    // rule.
                    var message = string.Format(this.MessageTemplate(), target.ReadableElementName);
                    // The attribute is named by string rather than by selector, which points the
                    // notification at 'Inherits'.
                    Notify(target, message, notifications, "Inherits", target.GetSuppressMessageInfo());
                }
            }
        }
    }
}
