/*
 * Texts shared by the model's summaries, display properties and id checks.
 */
namespace OBNOZO.Sdk.Model
{
    public static class Constants
    {
        /// <summary>Braces around a GUID, e.g. of a field or feature id.</summary>
        public const string CurlyBracketsOpeningTag = "{";

        public const string CurlyBracketsClosingTag = "}";

        /// <summary>Name of the summary of a Receivers element.</summary>
        public const string Receivers_OverviewTitle = "Receivers";

        /// <summary>Target of the summary of a Receivers element; {0} is the list template id.</summary>
        public const string Receivers_OverviewContent = "Receivers of list template {0}";

        public static class ResourcePropertyKeys
        {
            /// <summary>Display property key of a description.</summary>
            public const string DescriptionProperty = "Description";
        }
    }
}
