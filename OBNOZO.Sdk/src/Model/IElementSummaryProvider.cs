namespace OBNOZO.Sdk.Model
{
    /// <summary>
    /// Defines an interface for getting a summary for a element
    /// </summary>
    public interface IElementSummaryProvider
    {
        /// <summary>
        /// Gets the name of the readable element.
        /// </summary>
        /// <value>
        /// The name of the readable element.
        /// </value>
        string ReadableElementName { get; }

        /// <summary>
        /// Gets the summary.
        /// </summary>
        /// <param name="affectedProperty">The view model property that is affected by this result.</param>
        /// <param name="withLineInfo">Indicates, that the report needs line information (view model properties for opening a file in the default editor)</param>
        /// <returns>
        /// A 'ElementSummary' object containing the identification data and detailed information about the components.
        /// </returns>
        ElementSummary GetSummary(string affectedProperty, bool withLineInfo = true);
    }
}
