/*
 * Maps a list template's image URL to a relative backslash template path, returning null when no
 * image is set.
 */
namespace OBNOZO.Sdk.Model.Extensions {
    using System;

    public static  class ListTemplateExtensions {


        public static string GetImageAsTemplateFileLocation(this ListTemplateDefinition listTemplate) {
            if (String.IsNullOrEmpty(listTemplate.Image)) {
                return null;
            }
            // Replacements are ordered and case-sensitive, e.g. /_layouts/15/images/lt.png becomes
            // images\lt.png.
            return listTemplate.Image.Replace("/_layouts/15/","/_layouts/").Replace("/_layouts/images", "images").Replace("/_layouts/", "/layouts/").Replace("/", "\\");
        }
    }

}
