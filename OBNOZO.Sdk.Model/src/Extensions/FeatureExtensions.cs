/*
 * Collects a feature's element definitions of one exact type from all its element manifests.
 */
namespace OBNOZO.Sdk.Model.Extensions {
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Provide methods to group definitions per one or many types
    /// </summary>
    public static class FeatureExtensions {
        
        /// <summary>
        /// Null manifests, definition lists and elements are skipped. The match uses exact type
        /// equality, so subclasses of TType are left out. A feature with nothing to match gets a
        /// new empty list.
        /// </summary>
        public static List<TType> ChildsOfType<TType>(this FeatureDefinition feature) {
            if (feature.ElementManifests != null && feature.ElementManifests.Items != null) {                
                var items = feature.ElementManifests.Items
                    .Where(t => t.ElementDefinitions !=null)
                    .Where(t => t.ElementDefinitions.Items!=null)
                    .SelectMany(t => t.ElementDefinitions.Items)
                    .Where(t => t != null)
                    .Where(element => element.GetType()==typeof(TType))
                    .Cast<TType>()
                    .ToList();
                return items;
                
            }
            return new List<TType>();
        }
    }
}
