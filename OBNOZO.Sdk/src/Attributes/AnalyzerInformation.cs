/*
 * Assembly-level attribute naming an analyzer: the constructor requires the name, and the legacy
 * name, description, author and URL are optional named properties.
 */
using System;

namespace OBNOZO.Sdk.Attributes
{
    [AttributeUsage(AttributeTargets.Assembly)]
    public class AnalyzerInformation : Attribute
    {
        public string AnalyzerName { get; set; }
        public string AnalyzerLegacyName { get; set; }
        public string AnalyzerDescription { get; set; }
        public string AnalyzerAuthor { get; set; }
        public string AnalyzerUrl { get; set; }

        public AnalyzerInformation(string analyzerName)
        {
            AnalyzerName = analyzerName;
        }
    }
}
