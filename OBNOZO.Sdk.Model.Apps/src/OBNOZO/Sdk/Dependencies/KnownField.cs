/*
 * Record of one registry field, created by SPAddinsKnownDependenciesProvider from a KnownField
 * node; GetKnownDependency uses its Name to label a matched field dependency.
 */
namespace OBNOZO.Sdk.Dependencies
{
    using System.Collections.Generic;
    public class KnownField
    {
        private string idField;
        private string nameField;
        private string descriptionField;
        private string groupField;
        private List<int> versionsField;
        public KnownField()
        {
            Versions = new List<int>();
        }
        /// <summary>
        /// Stored upper-cased; a lookup only hits when the registry ID has the form
        /// GetKnownDependency builds, OWS_ plus the name without underscores plus a trailing
        /// underscore.
        /// </summary>
        public string ID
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
        public string Name
        {
            get
            {
                return nameField;
            }
            set
            {
                nameField = value;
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
        public string Group
        {
            get
            {
                return groupField;
            }
            set
            {
                groupField = value;
            }
        }
        /// <summary>
        /// Starts as an empty list and gets one version number per loaded list that includes this
        /// ID.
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
