/*
 * Two analysis results count as equal when at least three quarters of the first one's source file
 * names, ignoring case, also appear in the second.
 */
using OBNOZO.Engine.PortableSerializer;
using System;
using System.Collections.Generic;
using System.Linq;

namespace OBNOZO.Engine.Compare
{
    public class AnagramEqualityComparer : IEqualityComparer<OBNOZOAnalysisResult>
    {
        public bool Equals(OBNOZOAnalysisResult x, OBNOZOAnalysisResult y)
        {
            int cnt = 0;
            foreach (var s in x.SourceFiles.Select(s1 => s1.Name))
                foreach (var t in y.SourceFiles.Select(t1 => t1.Name))
                    if (s.Equals(t, StringComparison.InvariantCultureIgnoreCase))
                        cnt++;
            // The ratio uses x's file count only, so 3 matches out of 4 gives 0.75 and is equal;
            // an x with no files gives NaN and is never equal.
            if((double)cnt/x.SourceFiles.Count() >= 0.75)
                return true;
            return false;
        }

        public int GetHashCode(OBNOZOAnalysisResult obj)
        {
            return 0;
        }
    }
}
