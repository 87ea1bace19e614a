/*
 * Null-safe helpers over arrays: the first element or null, and whether an array has any element.
 */
namespace OBNOZO.Reports.Engine
{
    internal static class CollectionHelpers
    {
        public static T FirstOrNull<T>(T[] items) where T : class
        {
            if (HasItems(items))
                return items[0];
            return null;
        }

        public static bool HasItems<T>(T[] items)
        {
            return items != null && items.Length > 0;
        }
    }
}
