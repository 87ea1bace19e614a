/*
 * Visitor contracts come in two layers. The non-generic base carries configuration and the
 * Initialize and CleanUp lifecycle, so a host can handle visitors of any target type alike. The
 * generic layer adds Visit for one type, and contravariance lets a visitor of a base type visit
 * derived targets.
 */
using System.Collections.Generic;

namespace OBNOZO.Sdk
{
    public interface IVisitor<in TTarget> : IVisitor
        where TTarget : class
    {
        /// <summary>
        /// Findings go into the passed notification collection, since Visit returns nothing.
        /// </summary>
        void Visit(TTarget target, NotificationCollection notifications);
    }

    /// <summary>
    /// A visitor can analyse application model entities and react to the SPCop engine for event notification.
    /// </summary>
    public interface IVisitor
    {
        /// <summary>
        /// Gets or sets the configuration.
        /// </summary>
        /// <value>
        /// The configuration.
        /// </value>
        Dictionary<string, string> Configuration { get; set; }
               
        /// <summary>
        /// Free-text settings at visitor, group and analyzer level.
        /// </summary>
        string ConfigurationCommentVisitor { get; set; }
        
        string ConfigurationCommentVisitorGroup { get; set; }

        string ConfigurationCommentAnalyzer { get; set; }
        
        /// <summary>
        /// Called by the analysis tool when the visitor should cleanup the data.
        /// </summary>
        /// <returns>True, if the cleanUp finished correctly. Otherwise false.</returns>
        bool CleanUp();

        /// <summary>
        /// Initializes this instance. Is called by tool before the analysis starts.
        /// Use this method to load needed data.
        /// </summary>
        /// <returns>True, if it finished successfully. Otherwise false to stop analysis run.</returns>
        bool Initialize();
    }
}
