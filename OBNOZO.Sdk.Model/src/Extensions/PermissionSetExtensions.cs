/*
 * Answers lookups against the key-value pairs of a permission set, after checking arguments
 * through Contract.
 */
namespace OBNOZO.Sdk.Model.Extensions {
    using System;
    using System.Linq;
    using OBNOZO.Sdk.Utilities;

    public static class PermissionSetExtensions {

        /// <summary>
        /// True when any single pair matches both the name and the value, each compared ignoring
        /// case.
        /// </summary>
        public static bool ContainsPermission(this PermissionSet permissionSet, string permissionName, string value) {
            Contract.RequiresArgumentNonNull(() => permissionSet, permissionSet);
            Contract.RequiresArgumentNonNullAndNonEmptyString(() => permissionName, permissionName);
            Contract.RequiresArgumentNonNull(() => value, value);
            return permissionSet.Any(kv => String.Equals(permissionName, kv.Key, StringComparison.InvariantCultureIgnoreCase) && String.Equals(value, kv.Value, StringComparison.InvariantCultureIgnoreCase));
        }

        /// <summary>
        /// Matches only pairs keyed class whose value starts with className, ignoring case. For
        /// example, MyNs.MyPermission also matches MyNs.MyPermission, MyAssembly and
        /// MyNs.MyPermissionExtra.
        /// </summary>
        public static bool ContainsClass(this PermissionSet permissionSet, string className) {
            Contract.RequiresArgumentNonNull(() => permissionSet, permissionSet);
            Contract.RequiresArgumentNonNullAndNonEmptyString(() => className, className);
            return permissionSet.Any(kv => String.Equals("class", kv.Key, StringComparison.InvariantCultureIgnoreCase) && kv.Value.StartsWith(className, StringComparison.InvariantCultureIgnoreCase));
        }
    }
}
