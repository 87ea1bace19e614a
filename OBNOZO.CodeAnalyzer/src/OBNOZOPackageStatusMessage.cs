namespace OBNOZO.CodeAnalyzer
{
    /// <summary>
    /// The progress of one package streamed by the program, raised through PackageStatusChanged.
    /// </summary>
    public class OBNOZOPackageStatusMessage
    {
        public string BigIPAddress { get; set; }
        public string PackageName { get; set; }
        public string Status { get; set; }
        public int PercentComplete { get; set; }
    }
}
