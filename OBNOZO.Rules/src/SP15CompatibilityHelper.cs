/*
 * Maps each searched path fragment to the form it is expected to take under the 15 hive.
 */
using System.Collections.Generic;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.Text;


using OBNOZO.Sdk.Web;

using OBNOZO.Sdk.WSP;

namespace OBNOZO.Rules
{
    internal static class SP15CompatibilityHelper
    {
        /// <summary>
        /// '/_layouts/' is a prefix of '/_layouts/images', so text that holds the images path
        /// matches both keys.
        /// </summary>
        internal static Dictionary<string, string> searchStringAndExpectedString = new Dictionary<string, string>() { 
                #region 15 hive strings
                { @"/_controltemplates/", @"/_controltemplates/15/" },
                { @"/_layouts/images", @"/_layouts/15/images/" },
                { @"/_layouts/", @"/_layouts/15/" },
                #endregion
        };

    }
}
