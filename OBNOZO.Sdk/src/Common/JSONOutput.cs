/*
 * Plain data shapes for tool messages. Every message has a Message and a Type string, and
 * subclasses add fields for notifications, package progress, status progress and run summaries.
 * The constants give the Type values that OBNOZORunner reads; no subclass sets Type itself, so the
 * producer (the program's ConsoleLogger) sets it from them.
 */
using System;

namespace OBNOZO.Sdk.Common
{
    public class JSONOutput
    {
        public const string FATALERROR = "FatalError";
        public const string ERROR = "Error";
        public const string NOTIFICATION = "Notification";
        public const string STAGE = "Stage";
        public const string PACKAGESTATUS = "PackageStatus";

        public string Message { get; set; }
        public string Type { get; set; }
    }
}

namespace OBNOZO.Sdk.Common
{
    public class JSONNotification : JSONOutput
    {
        public string CheckId { get; set; }
        public string Kind { get; set; }
        public string Name { get; set; }
        public string Severity { get; set; }
        /// <summary>
        /// An int, so 0 is the value when none is set.
        /// </summary>
        public int LineNumber { get; set; }
        public string WSPRelativeLocation { get; set; }
        public string Category { get; set; }
        public string ProjectUniqueName { get; set; }
    }
}

namespace OBNOZO.Sdk.Common
{
    public class JSONPackageStatus : JSONOutput
    {
        public string Kind { get; set; }
        public string PackageName { get; set; }
        public string PackageType { get; set; }
        public int Progress { get; set; }
    }
}

namespace OBNOZO.Sdk.Common
{
    public class JSONStatus : JSONOutput
    {
    }
}

namespace OBNOZO.Sdk.Common
{
    public class JSONStatusProgress : JSONStatus
    {
        public int Progress { get; set; }
    }
}

namespace OBNOZO.Sdk.Common
{
    /// <summary>
    /// The five counts follow the Severity levels; Duration is held as text rather than as a
    /// TimeSpan.
    /// </summary>
    public class JSONSummary : JSONOutput
    {
        public int CriticalErrors { get; set; }
        public int Errors { get; set; }
        public int CriticalWarnings { get; set; }
        public int Warnings { get; set; }
        public int Information { get; set; }
        public string Duration { get; set; }
        public int Exceptions { get; set; }
    }
}
