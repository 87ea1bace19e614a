/*
 * Record of one registry list template, created by SPAddinsKnownDependenciesProvider from a
 * KnownListTemplate node and keyed by its Type; GetKnownDependency shows its DisplayName when a
 * list-template dependency matches.
 */
namespace OBNOZO.Sdk.Dependencies
{
    using System;
    using System.Collections.Generic;
    public class KnownListTemplate
    {
        /// <summary>
        /// The loader's dictionary key is the upper-cased Type, but this field ends up holding the
        /// attribute text as written, because the loader assigns it twice.
        /// </summary>
        private string typeField;
        private string displayNameField;
        private string descriptionField;
        /// <summary>
        /// The loader sets no FeatureId, FeatureTitle or FeatureDescription, so these three stay
        /// null on entries built from the lists.
        /// </summary>
        private string featureIdField;
        private string featureTitleField;
        private string featureDescriptionField;
        private List<int> versionsField;
        public KnownListTemplate()
        {
            Versions = new List<int>();
        }
        public string Type
        {
            get
            {
                return typeField;
            }
            set
            {
                typeField = value;
            }
        }
        public string DisplayName
        {
            get
            {
                return displayNameField;
            }
            set
            {
                displayNameField = value;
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
        public string FeatureId
        {
            get
            {
                return featureIdField;
            }
            set
            {
                featureIdField = value;
            }
        }
        public string FeatureTitle
        {
            get
            {
                return featureTitleField;
            }
            set
            {
                featureTitleField = value;
            }
        }
        public string FeatureDescription
        {
            get
            {
                return featureDescriptionField;
            }
            set
            {
                featureDescriptionField = value;
            }
        }
        /// <summary>
        /// Collects each loaded list's version number once per matching node; a Type repeated
        /// within one list adds that number twice.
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
