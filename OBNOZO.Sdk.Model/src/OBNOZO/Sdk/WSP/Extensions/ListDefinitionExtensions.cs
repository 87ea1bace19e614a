/*
 * Lists the content type references (ContentTypeRef elements) declared in the metadata of a list
 * schema.
 */
namespace OBNOZO.Sdk.WSP.Extensions {
    using System.Collections.Generic;
    using System.Linq;
    using OBNOZO.Sdk.Model;

    /// <summary>
    /// Provide extensions for the ListDefinition class
    /// </summary>
    public static class ListDefinitionExtensions {

        /// <summary>
        /// Returns the content type references of the list; empty when the list declares none.
        /// </summary>
        /// <param name="list">The list schema.</param>
        public static IEnumerable<ContentTypeReference> GetContentTypesReferences(this ListDefinition list) {
            if (list.MetaData == null || list.MetaData.ContentTypes == null || list.MetaData.ContentTypes.Items == null) {
                return new List<ContentTypeReference>();
            }
            return list.MetaData.ContentTypes.Items.OfType<ContentTypeReference>().ToList();
        }
    }
}
