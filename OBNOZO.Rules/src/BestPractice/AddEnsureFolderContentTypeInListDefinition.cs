/*
 * Reports list templates that enable folder creation and list content types in their schema, but
 * have no reference to the folder content type 0x0120. Visit requires a list definition with
 * MetaData/ContentTypes/Items and an explicit FolderCreation that evaluates as true; anything else
 * ends the check. It then looks only at ContentTypeRef entries and raises one notification against
 * the template when none of them match.
 */
using System;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Rules;
using OBNOZO.Sdk;
using System.Linq;
using OBNOZO.Sdk.Model.Extensions;

namespace OBNOZO.Rules.BestPractice
{
    /// <summary>
    /// Rule to check if ListTemplate contains ContentType '0x0120' for folders.
    /// </summary>
    [RuleMetadata(typeof(BestPracticesGroup),
        CheckId = "SPC055502",
        DisplayName = "Add ContentType for folders to ListTemplate",
        Description = "A custom ListTemplate should contain the folder ContentType to work properly.",
        DefaultSeverity = Severity.Suggestion,
        SharePointVersion = new[] { "12", "14", "15", "16" },
        Message = "Add ContentType '0x0120' for folders to ListTemplate '{0}'.",
        Resolution = "Add the following ContentTypeRef to the schema.xml of the ListTemplate: " +
        "\r\n<code><List xmlns:ows=\"Microsoft SharePoint\" Title=\"Tasks\" FolderCreation=\"TRUE\" ... > " +
        "\r\n   <MetaData> " +
        "\r\n      <ContentTypes> " +
        "\r\n<b>         <ContentTypeRef ID=\"0x0120\" /> " +
        "\r\n</b>         ... " +
        "\r\n      </ContentTypes> " +
        "\r\n   .... " +
        "\r\n</code>",
        Links = new[] { "ContentTypeRef-Element (List)", "https://msdn.microsoft.com/de-de/library/office/aa543767.aspx" }
        )]
    public class AddEnsureFolderContentTypeInListDefinition : Rule<ListTemplateDefinition>
    {
        public override void Visit(ListTemplateDefinition target, NotificationCollection notifications)
        {
            if (target == null || target.ListDefinition == null)
            {
                return;
            }

            // Both the presence flag and IsTrue are required. A template whose FolderCreation is
            // absent, or present with a false value, is skipped.
            if (target.ListDefinition.MetaData == null || target.ListDefinition.MetaData.ContentTypes == null || target.ListDefinition.MetaData.ContentTypes.Items == null ||
                !(target.ListDefinition.FolderCreationSpecified && target.ListDefinition.FolderCreation.IsTrue()))
            {
                // stop -> no ContentTypes in the ListTemplate there, or folders are not enabled.
                return;
            }

            // Only references are searched, so a list that defines the folder content type inline
            // rather than by reference is still reported.
            var contentTypes = target.ListDefinition.MetaData.ContentTypes.Items.OfType<ContentTypeReference>();
            // Both sides are upper-cased, so 0x0120 and 0X0120 match. The whole ID must match, so
            // a folder-derived ID such as 0x012000AB does not count.
            if (!contentTypes.Any(r => r.ID.ToUpper() == "0x0120".ToUpper()))
            {
                // -> Folder ContentType is missing.
                var message = string.Format(this.MessageTemplate(), target.Name);
                // The message uses the template's Name. The summary highlights the list
                // definition's MetaData element, where the missing ContentTypeRef would go.
                this.Notify(target, message, target.ListDefinition.GetSummary("MetaData"), notifications);
            }
        }
    }
}
