/*
 * Record of one registry feature, created by SPAddinsKnownDependenciesProvider from a KnownFeature
 * node and returned by GetKnownFeatures; its Title is what GetKnownDependency puts in a matched
 * feature's label.
 */
namespace OBNOZO.Sdk.Dependencies
{
    using System.Collections.Generic;
    using OBNOZO.Sdk.Model.Apps;
    public class KnownFeature
    {
        private string idField;
        private string titleField;
        private string descriptionField;
        private AppWebFeatureScope scopeField;
        private string[] sharePointVersionsField;
        private List<int> versionsField;
        public KnownFeature()
        {
            Versions = new List<int>();
        }
        /// <summary>
        /// Holds the Id attribute upper-cased; the same text is its dictionary key.
        /// </summary>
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
        /// <summary>
        /// Parsed from the Scope attribute with TryParse, so text that names no AppWebFeatureScope
        /// member does not stop the entry from being added.
        /// </summary>
        public AppWebFeatureScope Scope
        {
            get
            {
                return scopeField;
            }
            set
            {
                scopeField = value;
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
        /// Gains one version number per loaded list that contains this Id.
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
