using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using OBNOZO.Sdk.Engine;

namespace OBNOZO.Sdk.Model
{
    /// <summary>
    /// A SharePoint solution contains one or multiple SharePoint solutions (aka. WSP Files) in a single sandbox or Uninstalled area (aka. App Catalog).
    /// </summary>
    public interface ISharePointApplication
    {
        /// <summary>
        /// Gets or sets the exceptions that occurred while loading the files in this application.
        /// </summary>
        /// <value>
        /// The schema errors.
        /// </value>
        ConcurrentBag<ModelLoaderError> SchemaErrors { get; set; }

        /// <summary>
        /// Sets the schema error.
        /// </summary>
        /// <param name="elementSummary">The element summary.</param>
        /// <param name="message">The message.</param>
        /// <param name="line">The line.</param>
        /// <param name="column">The column.</param>
        /// <param name="sourceCodeLocation">The source code location.</param>
        void AddSchemaError(IElementSummaryProvider elementSummary, string message, int line, int column,
            string sourceCodeLocation);

        /// <summary>
        /// Gets the location where the analysis is performing. This is the file location.
        /// </summary>
        /// <value>
		/// The analysis location.
        /// </value>
        string AnalysisLocation { get; }
        
        /// <summary>
        /// Used to prevent infinite loops while using nextedforeach loops in liquid templates and the visitor context.
        /// </summary>
        IEnumerable<object> Enumerated { get; set; }

        /// <summary>
        /// Gets shared loader data expcetions, that could not be mapped to a file exception.
        /// </summary>
        ConcurrentBag<Exception> LoaderErrors { get; set; }

        /// <summary>
        /// Adds the specified exception.
        /// </summary>
        /// <param name="exception">The exception.</param>
        void AddLoaderException(Exception exception);

        /// <summary>
        /// Gets the loaded models for this Application that are implementing
        /// this childitem interface. This is used for a generic analysis context,
        /// that allows sub parts visiting other models.
        /// </summary>
        IEnumerable<IModel> Models { get; set; }
    }
}
