/*
 * Texts the package views show for element properties.
 */
namespace OBNOZO.Sdk.SPAddins.PackageExplorer
{
    public static class PackageViewer
    {
        /// <summary>
        /// Shown for an optional attribute that the element does not set.
        /// </summary>
        public const string TextNotSpecified = "Not specified";
    }
}
