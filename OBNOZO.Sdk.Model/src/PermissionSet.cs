/*
 * Keeps one permission's attribute name/value pairs in their original order and exposes them only
 * by enumeration.
 */
namespace OBNOZO.Sdk.Model
{
    using System.Collections;
    using System.Collections.Generic;
    using OBNOZO.Sdk.Utilities;
    using OBNOZO.Sdk.Dependencies;

    public class PermissionSet : ChildItem<SolutionDefinition>, IEnumerable<KeyValuePair<string, string>>
    {
        private readonly List<KeyValuePair<string,string>> _permissionEntries;

        public PermissionSet(IEnumerable<KeyValuePair<string,string>> permssionEntries)
        {
            Contract.RequiresArgumentNonNull(() => permssionEntries, permssionEntries);

            // Copies the entries, so a lazy query passed in is evaluated once here and later
            // changes to the source don't reach this set.
            _permissionEntries = new List<KeyValuePair<string,string>>(permssionEntries);
        }

        public IEnumerator<KeyValuePair<string, string>> GetEnumerator()
        {
            return _permissionEntries.GetEnumerator();
        }

        /// <summary>
        /// Delegates to the generic enumerator, so both forms walk the same list.
        /// </summary>
        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
