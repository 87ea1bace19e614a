/*
 * Record filled from a configuration SiteTemplate node. ConfigurationId and ParentTemplateId come
 * from integer parsing, so a non-numeric value causes the whole template to be skipped during
 * loading.
 */
using System.Collections.Generic;

namespace OBNOZO.Sdk.Dependencies
{
    public class KnownSiteTemplate
    {
        public KnownSiteTemplate()
        {
            Versions = new List<int>();
        }

        public string Id { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public string DisplayCategory { get; set; }
        public int ConfigurationId { get; set; }
        public string ParentTemplateName { get; set; }
        public int ParentTemplateId { get; set; }
        public string[] SharePointVersions { get; set; }

        public List<int> Versions { get; set; }
    }
}
