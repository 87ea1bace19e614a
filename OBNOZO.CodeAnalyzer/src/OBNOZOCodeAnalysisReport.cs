namespace OBNOZO.CodeAnalyzer
{
    /// <summary>
    /// One file that the analysis wrote into its output folder.
    /// </summary>
    public class OBNOZOCodeAnalysisReport
    {
        public string Filename { get; set; }
    }
}
