/*
 * Looks up web part data properties by exact, case-sensitive name.
 */
namespace OBNOZO.Sdk.Model.Extensions {
    using System;
    using System.Linq;
    using System.Xml.Serialization;
    using OBNOZO.Sdk.Utilities;

    public static class webPartDataPropertiesPropertyExtensions {
        
        public static bool ContainsProperty(this webPartDataProperty[] properties, string propertyName) {
            return properties.Count(t => t.name == propertyName)>0;
        }

        /// <summary>
        /// Returns the first match's Value, or an empty string when no property has that name. An
        /// absent property and an empty value therefore look alike, and ContainsProperty tells them
        /// apart.
        /// </summary>
        public static string GetValue(this webPartDataProperty[] properties, string propertyName) {
            foreach (var property in properties) {
                if (property.name == propertyName) {
                    return property.Value;
                }
            }            
            return "";
        }
    }

}
