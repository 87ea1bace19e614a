/*
 * Plain records that the provider fills from its configuration resources. Each constructor starts
 * Versions as an empty list so the loader can append version numbers without a null check. The ID
 * and Id values hold the uppercased key, while a list template's Type and FeatureId keep their
 * original casing.
 */
using System;
using System.Collections.Generic;

namespace OBNOZO.Sdk.Dependencies
{
    public class KnownFeature
    {
        public KnownFeature()
        {
            Versions = new List<int>();
        }

        public string Id { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public OBNOZO.Sdk.Model.FeatureScope Scope { get; set; }

        /// <summary>
        /// LoadConfiguration sets only Versions for a feature's versions.
        /// </summary>
        public string[] SharePointVersions { get; set; }
        public List<int> Versions { get; set; }
    }

    public class KnownListTemplate
    {
        public KnownListTemplate()
        {
            Versions = new List<int>();
        }

        public string Type { get; set; }
        public string DisplayName { get; set; }
        public string Description { get; set; }
        public string FeatureId { get; set; }
        public string FeatureTitle { get; set; }
        public string FeatureDescription { get; set; }

        /// <summary>
        /// Holds every configuration version that listed this Type and FeatureId pair, in load
        /// order, with duplicates if one configuration repeats the pair.
        /// </summary>
        public List<int> Versions { get; set; }
    }

    public class KnownField
    {
        public KnownField()
        {
            Versions = new List<int>();
        }

        public string ID { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string Group { get; set; }

        public List<int> Versions { get; set; }
    }

    public class KnownContentType
    {
        public KnownContentType()
        {
            Versions = new List<int>();
        }

        public string ID { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string Group { get; set; }

        public List<int> Versions { get; set; }
    }
}
