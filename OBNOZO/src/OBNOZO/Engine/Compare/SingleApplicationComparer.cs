/*
 * Builds a comparison summary for one application by comparing each of its ordered results with
 * the one before it.
 */
using OBNOZO.Engine.PortableSerializer;
using OBNOZO.Engine.PortableSerializer.Comparison;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace OBNOZO.Engine.Compare
{
    public class SingleApplicationComparer
    {
        public SingleApplicationComparer()
        {
           
        }
        internal OBNOZOComparisonApplicationSummaryResult CompareApplication(ComparableApplication app)
        {
            var result = new OBNOZOComparisonApplicationSummaryResult();
            result.ApplicationName = app.ApplicationName;
            result.DateCreated = DateTime.Now;
            // The version stamped here is that of the assembly doing the comparison.
            result.OBNOZOVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            TwoResultsComparer trc;
            var comparers = new List<TwoResultsComparer>();
            ComparableAnalysisResult previousResult = null;
            
            // Pairs each result with its predecessor: A, B, C give (A, null), (B, A), (C, B), so
            // the first entry has nothing to compare against.
            foreach (var ar in app.AnalysisResultsOrdered)
            {
                trc = new TwoResultsComparer();
                trc.CurrentResult = ar;
                trc.PreviousResult = previousResult;
                comparers.Add(trc);
                previousResult = ar;
            }
            // ToArray runs each comparison once, in the same order as the results.
            result.ComparedAnalysisResults = comparers.Select(u => u.CompareBoth()).ToArray();
            return result; 
        } 
     
    }
}
