using System.Collections.Generic;

namespace OBNOZO.CodeAnalyzer
{
    /// <summary>
    /// The outcome of one analysis run that AnalysisFinished hands to the host: the counts streamed
    /// by the program, its report files and the violations of its result file.
    /// </summary>
    public class OBNOZOCodeAnalysisResult
    {
        public bool FatalErrorOccured { get; set; }

        public int CriticalErrors { get; set; }
        public int Errors { get; set; }
        public int CriticalWarnings { get; set; }
        public int Warnings { get; set; }

        public int Metrics { get; set; }
        public int Dependencies { get; set; }
        public int Inventories { get; set; }

        public List<OBNOZOCodeAnalysisReport> Reports { get; set; }
        public List<OBNOZOCodeAnalysisMessage> Messages { get; set; }
    }
}
