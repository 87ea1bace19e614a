/*
 * Record of one registry site template, created by SPAddinsKnownDependenciesProvider from a
 * KnownSiteTemplate node and returned by GetKnownSiteTemplates; GetKnownDependency never consults
 * these, so site-template dependencies always fall through to its unmatched result.
 */
namespace OBNOZO.Sdk.Dependencies
{
    using System.Collections.Generic;
    public class KnownSiteTemplate
    {
        /// <summary>
        /// Upper-cased Id attribute, the same text as the dictionary key.
        /// </summary>
        private string idField;
        private string titleField;
        private string descriptionField;
        /// <summary>
        /// Read from a required DisplayCategory attribute: a node without it throws inside the
        /// loader and is skipped entirely.
        /// </summary>
        private string displayCategoryField;
        /// <summary>
        /// ConfigurationId and ParentTemplateId are value types the loader never assigns, so
        /// entries built from the lists report 0 for both.
        /// </summary>
        private int configurationIdField;
        /// <summary>
        /// ParentTemplateName and SharePointVersions are likewise not filled by the loader and stay
        /// null.
        /// </summary>
        private string parentTemplateNameField;
        private int parentTemplateIdField;
        private string[] sharePointVersionsField;
        private List<int> versionsField;
        public KnownSiteTemplate()
        {
            Versions = new List<int>();
        }
        public string Id
        {
            get
            {
                return idField;
            }
            set
            {
                idField = value;
            }
        }
        public string Title
        {
            get
            {
                return titleField;
            }
            set
            {
                titleField = value;
            }
        }
        public string Description
        {
            get
            {
                return descriptionField;
            }
            set
            {
                descriptionField = value;
            }
        }
        public string DisplayCategory
        {
            get
            {
                return displayCategoryField;
            }
            set
            {
                displayCategoryField = value;
            }
        }
        public int ConfigurationId
        {
            get
            {
                return configurationIdField;
            }
            set
            {
                configurationIdField = value;
            }
        }
        public string ParentTemplateName
        {
            get
            {
                return parentTemplateNameField;
            }
            set
            {
                parentTemplateNameField = value;
            }
        }
        public int ParentTemplateId
        {
            get
            {
                return parentTemplateIdField;
            }
            set
            {
                parentTemplateIdField = value;
            }
        }
        public string[] SharePointVersions
        {
            get
            {
                return sharePointVersionsField;
            }
            set
            {
                sharePointVersionsField = value;
            }
        }
        /// <summary>
        /// One version number per loaded list containing this Id, in the order 12, 14, 15, 16 when
        /// it appears in all four.
        /// </summary>
        public List<int> Versions
        {
            get
            {
                return versionsField;
            }
            set
            {
                versionsField = value;
            }
        }
    }
}
