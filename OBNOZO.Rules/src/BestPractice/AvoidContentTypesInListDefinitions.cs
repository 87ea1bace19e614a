/*
 * Reports each content type that a list template declares inline in its schema's
 * MetaData/ContentTypes section, instead of referencing one that is defined separately. Visit
 * walks from the template to its list definition, its metadata, the ContentTypes element and that
 * element's Items, stopping at the first missing link. Items holds both inline
 * ContentTypeDefinition entries and ContentTypeRef entries, and only the inline ones are reported.
 * Each inline content type gets its own notification, attached to the content type rather than the
 * template.
 */
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Rules;
using OBNOZO.Sdk;
using System.Linq;

namespace OBNOZO.Rules.BestPractice
{
    /// <summary>
    /// Rule to check if ContentTypes are defined directly in a ListTemplate.
    /// </summary>
    [RuleMetadata(typeof(BestPracticesGroup),
        CheckId = "SPC055503",
        DisplayName = "Avoid definition of ContentTypes in ListTemplates.",
        Description = "ContentTypes which are defined in a ListTemplate are not re-usable. Better define the ContentType separately and reference the ContentType in the ListTemplate.",
        DefaultSeverity = Severity.Suggestion,
        SharePointVersion = new[] { "12", "14", "15", "16" },
        Message = "Do not define the ContentType '{0}' directly in ListTemplate '{1}'. Better define the ContentType separately and reference it in the ListTemplate.",
        Resolution = "Remove the ContentType from the ListTemplate and replace it with a ContentTypeRef reference to the separately defined ContentType: " +
        "\r\n<strong>Bad Practice</strong> " +
        "\r\n<code><List xmlns:ows=\"Microsoft SharePoint\" Title=\"Tasks\" FolderCreation=\"TRUE\" ... > " +
        "\r\n   <MetaData> " +
        "\r\n      <ContentTypes> " +
        "\r\n<b>         <ContentType ID=\"0x010100EED05E02DB9F4831932432C1B47334B201\" Name=\"MyContentType\" ... > " +
        "\r\n</b>         ... " +
        "\r\n      </ContentTypes> " +
        "\r\n   .... " +
        "\r\n</code> " +
        "\r\n<strong>Good Practice</strong> " +
        "\r\n<code><Elements xmlns=\"http://schemas.microsoft.com/sharepoint/\"> " +
        "\r\n   <ContentType ID=\"0x010100EED05E02DB9F4831932432C1B47334B201\" Name=\"MyContentType\" ... > " +
        "\r\n</Elements></code> " +
        "\r\n<code><List xmlns:ows=\"Microsoft SharePoint\" Title=\"Tasks\" FolderCreation=\"TRUE\" ... > " +
        "\r\n   <MetaData>   " +
        "\r\n      <ContentTypes> " +
        "\r\n         <ContentTypeRef ID=\"0x010100EED05E02DB9F4831932432C1B47334B20\" /> " +
        "\r\n      </ContentTypes> " +
        "\r\n      ... " +
        "\r\n</List></code>",
        Links = new[] { "ContentTypeRef-Element (List)", "https://msdn.microsoft.com/de-de/library/office/aa543767.aspx" }
        )]
    public class AvoidContentTypesInListDefinitions : Rule<ListTemplateDefinition>
    {
        public override void Visit(ListTemplateDefinition target, NotificationCollection notifications)
        {
            // The chain short-circuits from left to right, so each member is read only after its
            // owner is known to be non-null. A template without a schema or without a ContentTypes
            // element yields no findings.
            if (target == null || target.ListDefinition == null || target.ListDefinition.MetaData == null || target.ListDefinition.MetaData.ContentTypes == null ||
                target.ListDefinition.MetaData.ContentTypes.Items == null)
            {
                return;
            }

            // OfType both filters and casts. ContentTypeReference entries and null items are
            // dropped, so a list that holds only ContentTypeRef entries produces nothing.
            var contentTypes = target.ListDefinition.MetaData.ContentTypes.Items.OfType<ContentTypeDefinition>();
                
            foreach (var contentType in contentTypes)
            {
                // ContentType which is defined directly in the ListTemplate -> Bad practice.
                var message = string.Format(this.MessageTemplate(), contentType.ReadableElementName, target.ReadableElementName);
                // The summary highlights the content type's Name attribute. Suppression info comes
                // from the content type, so one inline content type can be suppressed without
                // hiding the others. Two inline content types give two notifications, both naming
                // the same template as {1}.
                this.Notify(contentType, message, contentType.GetSummary("Name"), notifications, contentType.GetSuppressMessageInfo());
            }
        }
    }
}
