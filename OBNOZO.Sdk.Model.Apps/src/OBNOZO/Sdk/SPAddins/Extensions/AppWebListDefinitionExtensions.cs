/*
 * Lists the content type references (ContentTypeRef elements) declared in the metadata of an app
 * web list schema.
 */
namespace OBNOZO.Sdk.SPAddins.Extensions {
    using System.Collections.Generic;
    using System.Linq;
    using OBNOZO.Sdk.Model.Apps;

    /// <summary>
    /// Provide extensions for the AppWebListDefinition class
    /// </summary>
    public static class AppWebListDefinitionExtensions {

        /// <summary>
        /// Returns the content type references of the list; empty when the list declares none.
        /// </summary>
        /// <param name="list">The list schema.</param>
        public static IEnumerable<AppWebContentTypeReference> GetContentTypesReferences(this AppWebListDefinition list) {
            if (list.MetaData == null || list.MetaData.ContentTypes == null || list.MetaData.ContentTypes.Items == null) {
                return new List<AppWebContentTypeReference>();
            }
            return list.MetaData.ContentTypes.Items.OfType<AppWebContentTypeReference>().ToList();
        }
    }
}
