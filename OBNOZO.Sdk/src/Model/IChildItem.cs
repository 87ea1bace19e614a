using System.Collections.Generic;
using OBNOZO.Sdk.Visitor;
using System.Xml.Serialization;
using OBNOZO.Sdk;

namespace OBNOZO.Sdk.Model
{
    /// <summary>
    /// Provides a common interface for all element types that are part of the system.
    /// </summary>
    public interface IChildItem
    {
        /// <summary>
        /// Gets the parent package.
        /// </summary>
        /// <value>
        /// The parent package.
        /// </value>
        IPackage ParentPackage { get; }

        /// <summary>
        /// Gets the parent application that contains this element.
        /// </summary>
        /// <value>
        /// The parent application.
        /// </value>
        ISharePointApplication ParentApplication { get; }
        
        /// <summary>
        /// Gets the resource string.
        /// </summary>
        /// <param name="resourceKey">The resource key.</param>
        /// <param name="defaultValue">The default value.</param>
        /// <param name="includeNonDefaultResxFiles">if set to <c>true</c> [include non default resx files].</param>
        /// <returns></returns>
        string GetResourceString(string resourceKey, string defaultValue, bool includeNonDefaultResxFiles);

        /// <summary>
        /// Gets the value of all resource translations
        /// </summary>
        /// <param name="resourceKey">The resource key.</param>
        /// <param name="includeNonDefaultResxFiles">if set to <c>true</c> [include non default resx files].</param>
        /// <returns></returns>
        Dictionary<string, string> GetAllResourceStrings(string resourceKey, bool includeNonDefaultResxFiles);

        /// <summary>
        /// Gets all translations of a resource string
        /// </summary>
        /// <param name="originalresourceKey"></param>
        /// <param name="includeNonDefaultResxFiles"></param>
        /// <returns></returns>
        List<ResourceTranslation> GetAllTranslations(string originalresourceKey, bool includeNonDefaultResxFiles);

        /// <summary>
        /// Returns a info about suppressed notifications for a element
        /// </summary>
        /// <returns></returns>
        SuppressMessageInfo GetSuppressMessageInfo();
        
        /// <summary>
        /// Returns a value indicating whether the visitor should visit this instance. Default is true.
        /// </summary>
        /// <value><c>true</c> if this instance should be analyzed; otherwise, <c>false</c>.</value>
        bool IsAnalyzable { get; }

        /// <summary>
        /// Gets or sets the OBNOZO comment.
        /// </summary>
        /// <value>
        /// The OBNOZO comment.
        /// </value>
        string OBNOZOComment { get; set; }
        
        /// <summary>
        /// Gets or sets a value indicating whether this instance has notifications.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance has notifications; otherwise, <c>false</c>.
        /// </value>
        bool HasNotifications { get; set; }

        /// <summary>
        /// Gets the parent of this element.
        /// </summary>
        /// <returns></returns>
        object GetParent();

        /// <summary>
        /// Gets the loaded models for this Application that are implementing
        /// this childitem interface. This is used for a generic analysis context,
        /// that allows sub parts visiting other models.
        /// </summary>
        IEnumerable<IModel> Models { get; set; }

        /// <summary>
        /// Called by the analysis tool when a analysis for a solution is about to start
        /// </summary>
        void OnAnalysisStarting();

        /// <summary>
        /// Called by the analysis tool when a analysis for a solution has been finished
        /// </summary>
        void OnAnalysisFinished();
    }
}
