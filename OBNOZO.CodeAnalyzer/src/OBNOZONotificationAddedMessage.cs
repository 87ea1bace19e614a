namespace OBNOZO.CodeAnalyzer
{
    /// <summary>
    /// A notification streamed by the program while it runs, raised through NotificationAdded.
    /// </summary>
    public class OBNOZONotificationAddedMessage
    {
        public string GroupId { get; set; }
        public string Message { get; set; }
        public string Severity { get; set; }
        public string Category { get; set; }
        public string SolutionRelativeLocation { get; set; }
    }
}
