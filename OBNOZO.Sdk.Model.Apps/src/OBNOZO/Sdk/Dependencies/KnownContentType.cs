/*
 * Record of one registry content type, built by SPAddinsKnownDependenciesProvider when it reads a
 * KnownContentType node and returned by GetKnownContentTypes; the same object is kept across every
 * per-version list that repeats its ID.
 */
namespace OBNOZO.Sdk.Dependencies
{
    using System.Collections.Generic;
    public class KnownContentType
    {
        private string idField;
        private string nameField;
        private string descriptionField;
        private string groupField;
        private List<int> versionsField;
        public KnownContentType()
        {
            // Created here so the loader can append a version number without a null check.
            Versions = new List<int>();
        }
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
        /// One number per loaded list that contains this ID, in load order; the loader passes 12,
        /// 14, 15, then 16.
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
