/*
 * Checks that a ContentType ID is uppercase apart from its first two characters, which are always
 * rewritten as a lowercase '0x'. When the result differs from the stored ID, the current and
 * expected values are both reported.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Rules;
using System;

namespace OBNOZO.Rules.Design {
    /// <summary>
    /// Check that ContentType ID is defined in upper case (SPC045203).
    /// </summary>
    [RuleMetadata(typeof(DesignGroup)
        , CheckId = "SPC045203"
        , DisplayName = "Define attribute 'ID' in ContentTypes uppercase"
        , Description = "The ID of a ContentType should by a GUID in uppercase letters to avoid problems when accessing ContentTypes in code."
        , DefaultSeverity = Severity.Warning
        , SharePointVersion = new string[] { "12", "14", "15", "16" }
        , Message = "Make attribute 'ID' in ContentType '{0}' uppercase, except the starting sequence '0x' (current value: '{1}', expected value '{2}')."
        , Resolution = "Make attribute 'Id' in ContentType uppercase."
    )]
    public class DeclareContentTypeIDUpperCase : Rule<ContentTypeDefinition>
    {
        public override void Visit(ContentTypeDefinition target, NotificationCollection notifications)
        {
            if (string.IsNullOrEmpty(target.ID)) return;
            // Example: '0x0101ab' upper-cases to '0X0101AB', and the next line restores the prefix
            // to give '0x0101AB'. That differs from the input, so it is reported.
            string correctID = target.ID.ToUpper();
            correctID = "0x" + correctID.Substring(2); //0x remains lowercase
            // The comparison is ordinal. Lowercase hex letters trigger a notification, and so does
            // a prefix written as '0X'.
            if (!correctID.Equals(target.ID))
            {
                String message = String.Format(this.MessageTemplate(), target.ReadableElementName, target.ID, correctID);
                this.Notify(target, message, notifications, p => p.ID, target.GetSuppressMessageInfo());
            }
        }
    }
}
