/*
 * Fixed texts of the app model: the display-property key of descriptions and the name and
 * summary text of an event receiver collection.
 */
namespace OBNOZO.Sdk.Model.Apps
{
    public static class Constants
    {
        /// <summary>
        /// Receivers element name used in element summaries.
        /// </summary>
        public const string Receivers_OverviewTitle = "Receivers";

        /// <summary>
        /// Summary text of a receiver collection; {0} is the list template id.
        /// </summary>
        public const string Receivers_OverviewContent = "Receivers ListTemplateId : {0}";

        public static class ResourcePropertyKeys
        {
            /// <summary>
            /// Display-property key of an element description.
            /// </summary>
            public const string DescriptionProperty = "Description";
        }
    }
}
