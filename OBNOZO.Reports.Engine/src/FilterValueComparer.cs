/*
 * Treats two filter values as equal when they have the same name, so a union of the values of
 * several notification kinds lists each name once.
 */
using System.Collections.Generic;

namespace OBNOZO.Reports.Engine
{
    public class FilterValueComparer : IEqualityComparer<FilterValue>
    {
        public bool Equals(FilterValue x, FilterValue y)
        {
            return x.Name == y.Name;
        }

        public int GetHashCode(FilterValue obj)
        {
            return obj.Name == null ? 0 : obj.Name.GetHashCode();
        }
    }
}
