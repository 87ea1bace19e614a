namespace OBNOZO.CodeAnalyzer
{
    /// <summary>
    /// One violation read from the analysis result file.
    /// </summary>
    public class OBNOZOCodeAnalysisMessage
    {
        public string CheckId { get; set; }
        public string Severity { get; set; }
        public int LineNumber { get; set; }
        public string WSPRelativeLocation { get; set; }
        public string Category { get; set; }
        public string Message { get; set; }
        public string ProjectUniqueName { get; set; }
    }
}
