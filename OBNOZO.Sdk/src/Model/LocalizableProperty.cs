/*
 * Wraps a string property and parses SharePoint resource references of the form
 * $Resources:file,key in its value. IsLocalized checks for the prefix,
 * ResourceFileNameWithoutExtension and ResourceKey split the text after the last colon at the
 * first comma, and IsFeatureResource builds on the file name. Every getter reads the value again
 * through reflection, so results follow the element's current state.
 */
using System;
using System.Reflection;

namespace OBNOZO.Sdk.Model
{  
    /// <summary>
    /// Represents a OBNOZO String Property instance. This object is passed into your CountRule method for each
    /// instance of an element containing a <see cref="System.String">string</see> property
    /// where the specific property resolves to true when passed to the specified
    /// <see cref="OBNOZO.Sdk.ObjectModel.ConditionDelegate">condition delegate</see>.
    /// </summary>
    public class LocalizableProperty : BaseProperty<string>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="T:LocalizableProperty"/> class.
        /// </summary>
        /// <param name="sharePointElement">The parent <see cref="T:OBNOZO.Sdk.ObjectModel.SharePointElement"/>
        /// where this localizable property came from.</param>
        /// <param name="propertyInfo">The <see cref="T:PropertyInfo"/> of the property.</param>
        public LocalizableProperty(object sharePointElement, PropertyInfo propertyInfo)
            : base(sharePointElement, propertyInfo)            
        {
        }

        /// <summary>
        /// Returns the string value of this property.
        /// </summary>
        public override String PropertyValue
        {
            // Not cached: each access calls the element's property getter, and a value that is not
            // a string gives null.
            get { return this.propertyInfo.GetValue(SharePointElement, null) as String; }
        }

        /// <summary>
        /// Gets a value indicating whether the value of this property is localized.
        /// </summary>
        /// <value><c>true</c> if this instance is localized; otherwise, <c>false</c>.</value>
        public bool IsLocalized
        {
            get
            {
                if (this.PropertyValue == null) return false;
                // Surrounding whitespace is ignored, but the prefix must match with this casing.
                return this.PropertyValue.Trim().StartsWith("$Resources:");
            }
        }

        /// <summary>
        /// Determines whether the resource comes from the standard feature resource file
        /// identified by "Resources"
        /// </summary>
        public bool IsFeatureResource
        {
            get
            {
                if (!IsLocalized) return false;
                // Case-sensitive comparison; example: "$Resources:Key" has no comma, so the file
                // is "Resources" and this is true, while "$Resources:resources,Key" gives false.
                if (this.ResourceFileNameWithoutExtension.Equals("Resources")) return true;
                return false;
            }
        }

        /// <summary>
        /// Gets the name of the resource file without its extension.
        /// </summary>
        /// <value>The name of the resource file without extension.</value>
        public string ResourceFileNameWithoutExtension
        {
            get
            {
                // returns the filename the resource comes from
                if (!this.IsLocalized) return (null);
                if (String.IsNullOrEmpty(this.PropertyValue)) return (null);
                String result = this.PropertyValue;
                // Only text after the last colon counts; example: "$Resources:core,ListTitle"
                // gives "core,ListTitle" and then the file name "core".
                result = result.Substring(result.LastIndexOf(":") + 1);
                result = result.Trim();
                if (result.Contains(","))
                {
                    return (result.Substring(0, result.IndexOf(",")));
                }
                else
                {
                    // Without a comma the reference names only a key, and the default feature file
                    // name is returned.
                    return "Resources";
                }
            }
        }

        /// <summary>
        /// Gets the resource key.
        /// </summary>
        /// <value>The resource key.</value>
        public string ResourceKey
        {
            get
            {
                // returns the key within the resource file
                if (!this.IsLocalized) return (null);
                String result = this.PropertyValue;
                // Same split as the file name, keeping what follows the first comma:
                // "$Resources:core,ListTitle" gives "ListTitle"; that part is not trimmed, so a
                // space written after the comma stays in the key.
                result = result.Substring(result.LastIndexOf(":") + 1);
                result = result.Trim();
                if (result.Contains(","))
                {
                    return (result.Substring(result.IndexOf(",") + 1));
                }
                else
                {
                    // Without a comma the whole trimmed remainder is the key.
                    return result;
                }
            }
        }        
    }
}
