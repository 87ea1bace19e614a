/*
 * Resolves what a content type depends on: the fields it references and its parent content type.
 * Field references are looked up first in the content type's own element manifest, then through
 * the application's dependency search, using KnownDependenciesProvider to recognise built-in
 * items. Field results are cached per content type in a static concurrent dictionary that lives
 * for the whole process. Parent lookup first derives the parent id from the child id's hex
 * structure, then resolves it the same way.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using OBNOZO.Sdk.Dependencies;
using System.Collections.Concurrent;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;

namespace OBNOZO.Sdk.Helpers
{
    public static class ContentTypeHelper
    {
        /// <summary>
        /// The cache is keyed by the content type object itself and is never cleared.
        /// </summary>
        static ConcurrentDictionary<object, IEnumerable<IDependencyInformationProvider>> resultCache = new ConcurrentDictionary<object, IEnumerable<IDependencyInformationProvider>>();

        /// <summary>
        /// Gets a list with all referenced fields of this content type
        /// </summary>
        /// <param name="target">Target Content Type</param>
        /// <returns></returns>
        public static IEnumerable<IDependencyInformationProvider> GetReferencedFieldsForContentType(this ContentTypeDefinition target, ISharePointApplication parentApplication)
        {
            // The cache key ignores parentApplication, so a second call for the same target
            // returns the first call's result even when a different application is passed.
            if (resultCache.ContainsKey(target))
            {
                return resultCache[target];
            }
            List<IDependencyInformationProvider> result = new List<IDependencyInformationProvider>();
            // A content type with no field references returns an empty list that is not cached.
            if (target.FieldRefs == null) return result;
            if (target.FieldRefs.Items == null) return result;
            // Only FieldRefInCTDefinition items are resolved; other item kinds in FieldRefs are
            // ignored.
            foreach (var fieldRefDefinition in target.FieldRefs.Items.Where(item => item is FieldRefInCTDefinition).Cast<FieldRefInCTDefinition>())
            {
                //first try to find the field within the package
                bool found = false;
                if (target.Parent is ElementManifestReference)
                {
                    // A local match must have the same ID and must sit in the same element
                    // manifest as the content type. A field defined elsewhere in the package falls
                    // through to the search below.
                    FieldDefinition possibleField = ((ElementManifestReference)target.Parent).ParentPackage.ChildsOfType<FieldDefinition>().FirstOrDefault(f => f.IsSameId(fieldRefDefinition.ID) && f.Parent == target.Parent);
                    if (possibleField != null)
                    {
                        result.Add(possibleField);
                        found = true;
                    }
                }
                if (!found)
                {
                    // The search uses the reference's Name as the display name when it has one,
                    // otherwise its ID. A null result, meaning nothing was found, is simply left
                    // out of the list.
                    var field = parentApplication.FindTargetDependency(typeof(FieldDefinition), fieldRefDefinition.ID, !string.IsNullOrEmpty(fieldRefDefinition.Name) ? fieldRefDefinition.Name : fieldRefDefinition.ID, new KnownDependenciesProvider());
                    if (field != null) result.Add(field);
                }
            }
            if (!resultCache.ContainsKey(target))
            {
                // The check and the add are separate steps, so two threads can both compute a
                // result. TryAdd then keeps whichever was stored first, while each thread returns
                // its own list.
                resultCache.TryAdd(target, result);
            }
            return result;
        }

        /// <summary>
        /// Gets the parent content type of the current content type
        /// </summary>
        /// <param name="contentType"></param>
        /// <param name="parentApplication">Must be the SharePointPackage</param>
        /// <returns></returns>
        public static IDependencyInformationProvider GetReferencedParentContentType(this ContentTypeDefinition contentType, ISharePointApplication parentApplication)
        {
            // A root id, for which no parent id can be derived, returns null here.
            string parentContentTypeId = GetParentContentTypeId(contentType.ID);
            if (parentContentTypeId == null) return null;
            return GetReferencedParentContentType(parentContentTypeId, parentApplication);
        }

        /// <summary>
        /// Gets the parent content type of the current content type
        /// </summary>
        /// <param name="contentType"></param>
        /// <param name="childItem"></param>
        /// <returns></returns>
        public static IDependencyInformationProvider GetReferencedParentContentType(ContentTypeDefinition contentType, IChildItem childItem)
        {
            string parentContentTypeId = GetParentContentTypeId(contentType.ID);
            if (parentContentTypeId == null) return null;
            return childItem.ParentApplication.FindTargetDependency(typeof(ContentTypeDefinition), parentContentTypeId, parentContentTypeId, new KnownDependenciesProvider());
        }

        /// <summary>
        /// Gets the parent content type of the current content type
        /// </summary>
        /// <param name="parentContentTypeId"></param>
        /// <param name="parentApplication">Must be the SharePointPackage</param>
        /// <returns></returns>
        public static IDependencyInformationProvider GetReferencedParentContentType(string parentContentTypeId, ISharePointApplication parentApplication)
        {
            return parentApplication.FindTargetDependency(typeof(ContentTypeDefinition), parentContentTypeId, parentContentTypeId, new KnownDependenciesProvider());
        }

        /// <summary>
        /// Gets the parent content type of the current content type
        /// </summary>
        /// <param name="parentContentTypeId"></param>
        /// <param name="childItem"></param>
        /// <returns></returns>
        public static IDependencyInformationProvider GetReferencedParentContentType(string parentContentTypeId, IChildItem childItem)
        {
            return childItem.ParentApplication.FindTargetDependency(typeof(ContentTypeDefinition), parentContentTypeId, parentContentTypeId, new KnownDependenciesProvider());
        }

        /// <summary>
        /// Derives a parent id from the content type id structure: a child is either the parent
        /// plus two hex digits, or the parent plus "00" plus a 32-character GUID. Returns null for
        /// a root such as "0x01", whose body after removing "0x" is two characters or fewer.
        /// </summary>
        public static string GetParentContentTypeId(string contentTypeID)
        {
            if (contentTypeID.Replace("0x", "").Length <= 2) return null;
            // Example: "0x0101" contains no "00", so the last two digits are dropped, giving
            // "0x01".
            if (!contentTypeID.Contains("00")) return contentTypeID.Substring(0, contentTypeID.Length - 2);
            string result;
            int i;
            // Example: "0x010100" followed by a GUID is 40 characters long. Removing the last 32
            // leaves "0x010100", which ends in "00", so the result is "0x0101".
            if (contentTypeID.Length > 34)
            {
                string possibleresult = contentTypeID.Substring(0, contentTypeID.Length - 32);
                if (possibleresult.EndsWith("00"))
                {
                    return possibleresult.Substring(0, possibleresult.Length - 2);
                }
            }
            result = contentTypeID.Substring(0, contentTypeID.LastIndexOf("00", StringComparison.InvariantCultureIgnoreCase));
            // i counts the characters after the last "00". Example: "0x0100" has its last "00" at
            // index 4, so result is "0x01" and i is 0. If a GUID starts with "0", the last "00" is
            // found one character later, leaving 31 characters; that case trims the extra trailing
            // "0".
            i = contentTypeID.Length - result.Length - 2;
            if (i == 31)
            {
                if (result.EndsWith("0"))
                {
                    result = result.Substring(0, result.Length - 1);
                }
            }
            else if (i < 32)
            {
                if (result.Contains("00"))
                {
                    result = result.Substring(0, result.LastIndexOf("00", StringComparison.InvariantCultureIgnoreCase));
                }
                else if (i == 1)
                {
                    result = result + "0";
                }
            }

            // Example: "0x0101" + "00" + a GUID without "00" + "01" leaves 34 characters after
            // index 6. This rule then overrides result and drops the last two digits, giving
            // "0x0101" + "00" + the GUID.
            if (contentTypeID.Substring(contentTypeID.LastIndexOf("00", StringComparison.InvariantCultureIgnoreCase) + 2).Length > 32)
            {
                result = contentTypeID.Substring(0, contentTypeID.Length - 2);
            }
            return result;
        }
    }
}
