using System;

namespace OBNOZO.Sdk.Model
{
    /// <summary>
    /// Provides meta data about analyzers
    /// </summary>
    public class AnalyzerInfo
    {
        /// <summary>
        /// The analyzer name including version information
        /// </summary>
        public String AnalyzerFullName { get; set; }

        /// <summary>
        /// The analyzer name
        /// </summary>
        public String AnalyzerName { get; set; }

        /// <summary>
        /// Name of the analyzer author 
        /// </summary>
        public String AnalyzerAuthor { get; set; }

        /// <summary>
        /// Url to further analyzer information
        /// </summary>
        public String AnalyzerUrl { get; set; }

        /// <summary>
        /// Description of the analyzer
        /// </summary>
        public String AnalyzerDescription { get; set; }
    }
}
