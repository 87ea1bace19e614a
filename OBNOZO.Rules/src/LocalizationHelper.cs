/*
 * Provides the guidance text for localization rules and string tests on attribute values that
 * start with the $Resources: prefix. Each test handles a null or empty value first, before it
 * checks the prefix, so a missing attribute never throws.
 */
using System;
using System.Linq;

namespace OBNOZO.Rules
{
    internal static class LocalizationHelper
    {
        /// <summary>
        /// This is a verbatim string, and the line breaks inside the literal are part of the text,
        /// so reformatting the source changes what is shown.
        /// </summary>
        internal const string LocalizationDescription = @"If attributes in SharePoint elements are localized with resources the resource key must be defined with the following pattern:
$Resources:BaseFileName,ResourceName
The dollar sign ($) indicates that an expression follows. The prefix 'Resources' indicates the type of expression. The suffix after the colon (:) is the expression value to resolve. The first part of the value is the base file name for a resource file. The part that follows the comma is the name of the localized string to retrieve from the file.
No spaces are allowed anywhere in the expression.
Note: You might see resource expressions that end with a semicolon (;). This delimiter is acceptable but is not required by SharePoint Foundation 2010.";
        /// <summary>
        /// A value is flagged only when it both starts with $Resources: and contains a space
        /// anywhere. '$Resources:core, Title' is true, while '$Resources:core,Title' and 'My Title'
        /// are false.
        /// </summary>
        internal static bool AttributeIsLocalizedAndContainsSpace(string attribute)
        {
            if (string.IsNullOrEmpty(attribute))
            {
                return false;
            }
            if (!attribute.StartsWith("$Resources:"))
            {
                return false;
            }
            return attribute.Contains(" ");
        }

        internal static bool AttributeIsLocalizedButResxFileIsMissing(string localizedattribute)
        {
            if (string.IsNullOrEmpty(localizedattribute))
            {
                return false;
            }
            if (localizedattribute.StartsWith("$Resources:"))
            {
                return true;
            }
            return false;
        }

        internal static bool AttributeIsLocalized(string localizedAttribute)
        {
            if (string.IsNullOrEmpty(localizedAttribute))
            {
                return false;
            }
            if (localizedAttribute.StartsWith("$Resources:"))
            {
                return true;
            }
            return false;
        }
    }
}
