using OBNOZO.Sdk.Model;
using System.Collections.Generic;

namespace OBNOZO.Sdk.Dependencies
{
    /// <summary>
    /// Represents the interface that denotes dependencies.
    /// </summary>
    public interface IDependencyInformationProvider : IElementSummaryProvider
    {
        /// <summary>
        /// Gets the unique identifier for this dependency.
        /// </summary>
        /// <value>The unique identifier.</value>
        string UniqueIdentifier { get; }

        /// <summary>
        /// Determines whether the specified dependency identifier is the same.
        /// </summary>
        /// <param name="id">The dependency identifier.</param>
        /// <returns>
        ///   <c>true</c> if the specified dependency identifier is same; otherwise, <c>false</c>.
        /// </returns>
        bool IsSameId(string id);

        /// <summary>
        /// Gets a dictionary with properties that should be displayed in the dependency graph.
        /// </summary>
        /// <value>
        /// Returns a dictionary with unknown values.
        /// </value>
        Dictionary<string, string> DisplayProperties { get; }
    }
}
