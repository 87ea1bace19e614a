/*
 * Loads visitors from a folder by passing the path to a new ServiceBinding on every call and
 * returning what its GetVisitorsInFolder gives back, with no caching.
 */
namespace OBNOZO.Engine.Analysis.VisitorSources
{
    #region

    using OBNOZO.Sdk;

    using System.Collections.Generic;

    #endregion

    /// <summary>
    /// The visitor loader wrapper.
    /// </summary>
    public static class VisitorLoaderWrapper
    {
        /// <summary>
        /// Loads the visitors.
        /// </summary>
        /// <param name="FolderWithVisitors">
        /// The folder with visitors.
        /// </param>
        /// <returns>
        /// The <see cref="IEnumerable"/>.
        /// </returns>
        public static IEnumerable<IVisitor> LoadVisitors(string FolderWithVisitors)
        {
            var loader = new ServiceBinding();
            return loader.GetVisitorsInFolder(FolderWithVisitors);
        }
    }
}
