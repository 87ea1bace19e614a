/*
 * Derives file-system style template paths from the URLs that custom actions reference.
 * GetReferencedImages reflects over each ribbon command UI definition to collect its image
 * properties. It, GetImageUrlAsTemplateFileLocation and GetUrlActionAsTemplateFileLocation all
 * send URLs through ConvertUrlToPath, which rewrites tokens and layout prefixes into a relative
 * backslash path. The methods keep no state and return null when a URL cannot be mapped to a
 * template file.
 */
namespace OBNOZO.Sdk.Model.Extensions {
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public static class CustomActionExtensions {

        /// <summary>
        /// Builds one ReferencedImage for each non-null property whose name ends in 32by32 or
        /// 16by16 on a definition's Item. Reflection is used because Item can be one of several
        /// command types. The result is empty, never null, when the extension or its definitions
        /// are absent.
        /// </summary>
        public static List<ReferencedImage> GetReferencedImages(this CustomActionDefinition customAction) {
            var result = new List<ReferencedImage>();
            if (customAction.CommandUIExtension != null && customAction.CommandUIExtension.CommandUIDefinitions != null) {
                foreach (var uiDefinition in customAction.CommandUIExtension.CommandUIDefinitions) {
                    try {
                        if (uiDefinition != null && uiDefinition.Item != null) {
                            // Any reflection failure, such as an Item type without an Id property
                            // or a null Id, jumps to the empty catch, skips that whole definition
                            // and lets the loop go on.
                            var id = uiDefinition.Item.GetType().GetProperty("Id").GetValue(uiDefinition.Item, null).ToString();
                            var props = uiDefinition.Item.GetType().GetProperties();
                            foreach (var p in props) {
                                if (p.Name.EndsWith("32by32") || p.Name.EndsWith("16by16")) {
                                    var propValue = p.GetValue(uiDefinition.Item, null);
                                    if (propValue!=null) {
                                        // CommandType drops every occurrence of Type from the
                                        // class name, e.g. ButtonType becomes Button.
                                        var r = new ReferencedImage() {
                                            CommandType = uiDefinition.Item.GetType().Name.Replace("Type", ""),
                                            ObjectId = id,
                                            Attribute = p.Name,
                                            ImageUrl = propValue.ToString(),
                                            TemplateFileLocation = ConvertUrlToPath(propValue.ToString())
                                        };
                                        result.Add(r);
                                    }
                                }
                            }
                        }
                    } catch { }
                }
            }
            return result;
        }

        /// <summary>
        /// Absolute http or https URLs come back unchanged, and URLs holding an asp:literal return
        /// null. Everything else is lowercased, cut at the first ? and rewritten token by token.
        /// Example: ~site/_layouts/15/images/a.png?rev=2 becomes /_layouts/15/images/a.png, then
        /// /_layouts/images/a.png, then /images/a.png, and finally images\a.png. url must not be
        /// null.
        /// </summary>
        public static string ConvertUrlToPath(this string url) {
            if (url.StartsWith("http://", StringComparison.InvariantCultureIgnoreCase) || url.StartsWith("https://", StringComparison.InvariantCultureIgnoreCase)) {
                return url;
            }
            if (url.ToLower().Contains("asp:literal")) {
                return null;
            }
            url = url.ToLower();
            if (url.Contains("?")) {
                url = url.Substring(0, url.IndexOf("?"));
            }
            url = url.Replace("%20", " ");
            url = url.Replace("~site/", "/");
            url = url.Replace("~sitecollection/", "/");
            url = url.Replace("/$resources:core,language;/", "/1033/");
            url = url.Replace("{site}/", "/");
            url = url.Replace("{sitecollection}", "/");
            url = url.Replace("{siteurl}", "/");
            url = url.Replace("/<%=system.threading.thread.currentthread.currentuiculture.lcid%>/", "/1033/");
            url = url.Replace("/&lt;%=system.threading.thread.currentthread.currentuiculture.lcid%&gt;/", "/1033/");
            // Collapsing the 15 folder first lets the images and layouts rules below apply to both
            // URL forms, e.g. /_layouts/15/page.aspx ends as layouts\page.aspx.
            url = url.Replace("_layouts/15/", "_layouts/");
            if (url.Contains("_layouts/images")) {
                url = url.Replace("_layouts/images", "images");
            }
            if (url.Contains("_layouts")) {
                url = url.Replace("_layouts", "layouts");
            }

            if (url.Contains("_admin")) {
                url = url.Replace("_admin", "admin");
            }
            if (url.StartsWith(".")) {
                url = url.Substring(1);
            }
            url = url.Replace("/", "\\");
            if (url.StartsWith("\\")) {
                url = url.Substring(1);
            }
            return url;                        
        }

        public static string GetImageUrlAsTemplateFileLocation(this CustomActionDefinition customAction) {
            if (String.IsNullOrEmpty(customAction.ImageUrl)) {
                return null;
            }
            return ConvertUrlToPath(customAction.ImageUrl);
        }
        

        /// <summary>
        /// Only URLs that still mention _layouts, _admin or _images after the site tokens are
        /// replaced are treated as template files. Any other URL, and any converted result starting
        /// with javascript, yields null.
        /// </summary>
        public static string GetUrlActionAsTemplateFileLocation(this CustomActionDefinition customAction) {
            if (customAction.UrlAction == null) {
                return null;
            }
            if (String.IsNullOrEmpty(customAction.UrlAction.Url)) {
                return null;
            }
            var url = customAction.UrlAction.Url;            
            url = url.ToLower();
            url = url.Replace("~site/", "/");
            url = url.Replace("~sitecollection/", "/");
            url = url.Replace("{siteurl}/", "/");
            if (!url.Contains("_layouts") && !url.Contains("_admin") && !url.Contains("_images")) {
                return null;
            }
            if (url.Contains("?")) {
                url = url.Substring(0, url.IndexOf("?"));
            }
            if (url.StartsWith(".")) {
                url = url.Substring(1);
            }
            if (url.StartsWith("/")) {
                url = url.Substring(1);
            }
            url = ConvertUrlToPath(url);

            if (url == null || url.StartsWith("javascript", StringComparison.CurrentCultureIgnoreCase)) {
                return null;
            }
            return url;
        }
    }
}
