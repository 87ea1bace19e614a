/*
 * Reports a content type whose ID is shared with another content type in the same application. For
 * each visited content type, the rule searches all content type definitions of the parent
 * application and emits one notification per other definition with the same ID. A pair of
 * duplicates therefore yields a notification on both sides, and three copies yield two per copy.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.Rules;
using System;
using System.Linq;

namespace OBNOZO.Rules.Correctness
{
    /// <summary>
    /// Verify that elements of type ContentType do not have an identical ID.
    /// </summary>
    [RuleMetadata(typeof(CorrectnessGroup),
        CheckId = "SPC015204",
        DisplayName = "Do not define duplicate ContentType ID",
        Description = "ContentType ID must be unique.",
        DefaultSeverity = Severity.Error,
        SharePointVersion = new string[] { "12", "14", "15", "16" }, Message = "ID '{0}' of ContentType '{1}' in {2} '{3}' is not unique. ContentType {4} in {5} '{6}' uses same ID.",
        Resolution = "The ID of a ContentType must beunique. In some case the id of a content type could be used more than once because of copy-paste errors during development. " +
 "See sample below: \r\n" +
 "<code><ContentType \r\n" +
 "<b>   ID=\"0x0102001E41EAB6184B11E0AE8631B7DFD7208553\" \r\n" +
 "</b>   Name=\"$Resources:Document\" \r\n" +
 "   Group=\"$Resources:Document_Content_Types\" \r\n" +
 "   Description=\"$Resources:DocumentCTDesc\" \r\n" +
 "   Version=\"0\"> \r\n" +
 "   <FieldRefs> \r\n" +
 "      ... \r\n" +
 "   </FieldRefs>   \r\n" +
 "</ContentType></code>",
        Links = new string[] { 
        "Content Type IDs", "http://msdn.microsoft.com/en-us/library/aa543822.aspx"  }
        )]
    public class DoNotDefineDuplicateContentTypeID : Rule<ContentTypeDefinition>
    {
        public override void Visit(ContentTypeDefinition target, NotificationCollection notifications)
        {

            // IDs are compared with string equality, which is exact and case-sensitive, so
            // '0x0101A' and '0x0101a' are not duplicates. Unlike the field ID check, candidates
            // are not limited to element manifests and IDs are not normalized. The definition's
            // own entry is excluded by its unique identifier.
            var duplicates = from item in target.ParentApplication.ChildsOfType<ContentTypeDefinition>()
                             where item.ID == target.ID &&
                                   item.UniqueIdentifier != target.UniqueIdentifier
                             select item;

            foreach (var duplicate in duplicates)
            {
                // The reference comparison also keeps the visited object itself out of the
                // results.
                if (duplicate != target)
                {
                    var message = string.Format(this.MessageTemplate(), target.ID, target.ReadableElementName, target.GetParentTypeName(), target.GetParentReadableElementName(), duplicate.ReadableElementName, duplicate.GetParentTypeName(), duplicate.GetParentReadableElementName());
                    // Every notification is attached to the ID attribute of the visited content
                    // type, not of the duplicate.
                    Notify(target, message, notifications, f => f.ID, target.GetSuppressMessageInfo());
                }
            }
        }
    }
}
