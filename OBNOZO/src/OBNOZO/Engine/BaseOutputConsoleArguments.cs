/*
 * Adds an output file path to the shared console options, plus a list of report generator type
 * names.
 */
using System;
using System.Collections.Generic;

namespace OBNOZO.Engine
{
    /// <summary>
    /// Represents base arguments for console applications that write an output file.
    /// </summary>
    [Serializable]
    public class BaseOutputConsoleArguments : BaseConsoleArguments
    {
        /// <summary>
        /// Filled by the -r option (ReportGeneratorTypes). The constructor makes it an empty list,
        /// so it is never null at the start.
        /// </summary>
        public List<string> InternalReportGeneratorTypesStrings;

        internal string InternalOutputFile;

        public BaseOutputConsoleArguments()
        {
            InternalReportGeneratorTypesStrings = new List<string>();
        }

        [Option("o", "output",
             HelpText = @"Output file with processed data when a report generator is specified. Default: <WorkingDirectory>\OBNOZOMetricsReport.<ReportType>.")]
        ///<summary>
        /// Output file with processed data when a report generator is specified.
        ///</summary>
        public string OutputFile
        {
            get { return this.InternalOutputFile; }
            set { this.InternalOutputFile = value; }
        }

        [OptionList("r", "reports", Separator = ';',
             HelpText = @"Report formats to generate, separated with a semicolon ; ie. XML;PDF")]
        ///<summary>
        /// Report formats to generate, separated with a semicolon.
        ///</summary>
        public List<string> ReportGeneratorTypes
        {
            get { return this.InternalReportGeneratorTypesStrings; }
            set { this.InternalReportGeneratorTypesStrings = value; }
        }
    }
}
