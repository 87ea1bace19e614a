/*
 * Reports a content type whose ID, after an optional leading '0x', contains any character outside
 * the hexadecimal digits. Visit strips the prefix and passes the remainder to IsHex, which tests
 * each character against an allowed set.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Rules;
using System.Linq;

namespace OBNOZO.Rules.Correctness
{
    /// <summary>
    /// Verify that elements of type ContentType are defined as hex.
    /// </summary>
    [RuleMetadata(typeof(CorrectnessGroup),
        CheckId = "SPC015206",
        DisplayName = "Define ContentTypes ID as hexadecimal GUID",
        Description = "It is recommended to use the GUID approach to identify any content types that are direct children " +
 "of content types you did not create. Use the GUID approach if the parent content type is one of the following. " +
 "That way, you are assured that the content type ID is unique and will not be duplicated later by the developer " +
 "of the parent content type.",
        DefaultSeverity = Severity.Warning,
        SharePointVersion = new string[] { "12", "14", "15", "16" }, Message = "The ID of ContentType '{0}' as not a hexadecimal GUID.",
        Resolution = "The ContentType should define the ID as a hexadecimal GUID. See sample below: \r\n" +
 "<code><ContentType  \r\n" +
 "<b>  ID=\"0x0101000728167CD9C94899925BA69C4AF6743E\" \r\n" +
 "</b>  Name=\"Financial Document\" \r\n" +
 "  Group=\"Financial Content Types\" \r\n" +
 "  Description=\"Base financial content type\" \r\n" +
 "  Version=\"0\"> \r\n" +
 "  <FieldRefs> \r\n" +
 "  ... \r\n" +
 "  </FieldRefs> \r\n" +
 "</ContentType> \r\n" +
 "</code>",
        Links = new string[] { 
        "Content Type IDs", "http://msdn.microsoft.com/en-us/library/aa543822.aspx" }
        )]
    public class DefineContentTypeIDAsHexadecimalGUID : Rule<ContentTypeDefinition>
    {

        public override void Visit(ContentTypeDefinition target, OBNOZO.Sdk.NotificationCollection notifications)
        {
            string id = target.ID;

            // The prefix test is case-sensitive, so an ID starting with '0X' keeps its prefix and
            // then fails on the 'X'.
            if (id.StartsWith("0x"))
            {
                id = id.Substring(2);
            }

            // For '0x0101000728167CD9C94899925BA69C4AF6743E' the remainder is all hex and passes,
            // while '0x0101Doc' fails on 'o'. An ID of only '0x' leaves an empty string, which
            // passes because All is true for an empty sequence.
            if (!IsHex(id))
            {
                var message = string.Format(this.MessageTemplate(), target.ReadableElementName, id);
                Notify(target, message, notifications, t => t.ID, target.GetSuppressMessageInfo());
            }
        }

        // Checks every character for membership in the allowed set, accepting both letter cases.
        public bool IsHex(string text)
        {
            return (text.All(c =>( "0123456789abcdefABCDEF").Contains(c)));
        }
    }
}
