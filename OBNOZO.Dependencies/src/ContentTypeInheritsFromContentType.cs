/*
 * Reports inheritance between content types. The GetReferencedParentContentType helper locates the
 * parent of the visited content type within the content type's own parent application, and an
 * Inherits notification links the child to that parent. The rule is meant for content types in
 * feature element files as well as those inside list definitions.
 */
namespace OBNOZO.Dependencies
{
    using OBNOZO.Sdk;
    using OBNOZO.Sdk.Config;
    using OBNOZO.Sdk.Dependencies;
    using OBNOZO.Sdk.Dependencies.Categories;
    using OBNOZO.Sdk.Model;
    using OBNOZO.Sdk.Helpers;

    /// <summary>
    /// caml.ContentType can reference other caml.ContentType(s)
    /// </summary>
    [DependencyMetadata(typeof(FeatureLevelDependencies), CheckId = "SPD015202", SharePointVersion = new string[] { "12", "14", "15", "16" }, DisplayName = "ContentType inherits from ContentType", Description = "ContentType typically inherits from a ContentType", Message = "ContentType '{0}' inherits from ContentType '{1}'", Links = new string[] { "Content Type IDs", "http://msdn.microsoft.com/en-us/library/aa543822(v=office.14).aspx" }, Remarks = "A ContentType can reference an existing ContentType in Features and in ListDefinition element. See samples below: \r\n<code><Elements xmlns=\"http://schemas.microsoft.com/sharepoint/\"> \r\n<b>   <ContentType ID=\"0x0101000728167cd9c94899925ba69c4af6743e\" \r\n</b>      Name=\"Financial Document\" \r\n      Group=\"Financial Content Types\" \r\n      Description=\"Base financial content type\" \r\n      Version=\"0\"> \r\n         <FieldRefs> \r\n         ... \r\n         </FieldRefs> \r\n   </ContentType> \r\n</Elements></code> \r\nContentType in ListDefinition: \r\n<code><List xmlns:ows=\"Microsoft SharePoint\" Title=\"Financial Documents\" \r\n   ... \r\n   EnableContentTypes=\"TRUE\"> \r\n   <MetaData> \r\n      <ContentTypes> \r\n<b>         <ContentType ID=\"0x01010012841A8869DB425cB829C3875EC558CE01\" \r\n</b>            Name=\"$Resources:Document\" \r\n            Group=\"$Resources:Document_Content_Types\" \r\n            Description=\"$Resources:DocumentCTDesc\" > \r\n            <FieldRefs> \r\n            ... \r\n   </MetaData> \r\n</List></code>")]
    public class ContentTypeInheritsFromContentType : Dependency<ContentTypeDefinition>
    {
        /// <summary>
        /// <para>Called from framework | Starting to collect the references.</para>
        /// <para>ContentType can reference other ContentTypes</para>
        /// </summary>
        /// <param name="contentType">The content type to be analyzed.</param>
        /// <param name="notifications">Notifications which are collected until now.</param>
        public override void Visit(ContentTypeDefinition contentType, NotificationCollection notifications)
        {
            // Unlike the assembly and feature rules, no lookup call is built here; the helper does
            // the matching. It yields a single parent, so each content type produces zero or one
            // notification.
            var res = ContentTypeHelper.GetReferencedParentContentType(contentType, contentType.ParentApplication);
            // A null result means no parent was matched, and nothing is added to the collection.
            if (res != null)
            {
                // Inherits is used here rather than Requires. It is the same relationship that
                // both ContentTypeBinding rules report.
                this.Notify(contentType, DependencyRelationship.Inherits, res, notifications);
            }
        }
    }
}
