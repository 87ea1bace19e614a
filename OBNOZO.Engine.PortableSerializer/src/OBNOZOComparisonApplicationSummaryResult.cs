/*
 * The comparison of one application's saved analyses: the application's name, when and with which
 * version the comparison was made, and each analysis compared with the one before it, oldest
 * first.
 */
using System;
using OBNOZO.Engine.PortableSerializer.Comparison;

namespace OBNOZO.Engine.PortableSerializer
{
    public class OBNOZOComparisonApplicationSummaryResult
    {
        public string ApplicationName { get; set; }
        public DateTime DateCreated { get; set; }
        public string OBNOZOVersion { get; set; }
        public OBNOZOComparisonComparedAnalysisResult[] ComparedAnalysisResults { get; set; }
    }
}
