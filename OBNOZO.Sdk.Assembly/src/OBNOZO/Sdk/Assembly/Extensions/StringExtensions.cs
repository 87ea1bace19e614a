/*
 * String tests written as extension calls, such as name.IsNullOrWhiteSpace().
 */
namespace OBNOZO.Sdk.Assembly.Extensions
{
    public static class StringExtensions
    {
        /// <summary>
        /// True for null, empty or whitespace-only text; a null receiver is allowed.
        /// </summary>
        public static bool IsNullOrWhiteSpace(this string value)
        {
            return string.IsNullOrWhiteSpace(value);
        }
    }
}
