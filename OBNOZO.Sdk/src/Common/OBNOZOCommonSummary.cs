/*
 * Plain data types that carry one analysis run's outcome: per-kind notification counts, violations
 * read from the XML result, reported exceptions, report files and the project file path.
 * OBNOZORunner fills them. The result's list properties create an empty list on first read, so
 * callers never get null.
 */
using System.Collections.Generic;

namespace OBNOZO.Sdk.Common
{
    public class OBNOZOCommonSummary
    {
        public int CriticalErrors { get; set; }
        public int Errors { get; set; }
        public int CriticalWarnings { get; set; }
        public int Warnings { get; set; }
        public int Metrics { get; set; }
        public int Dependencies { get; set; }
        public int Inventories { get; set; }
    }

    public class OBNOZOCommonViolation
    {
        //VisitorCategory
        public string Category;

        //CheckID
        public string CheckId;

        /// <summary>
        /// This holds the raw Severity attribute text from the result XML, not parsed.
        /// </summary>
        public string Severity;

        //Custom message from the rule
        public string Message;

        //Full custom message, based on checkinfo and message
        public string LongMessage { get { return string.Format("{0} [{1}]: {2}", CheckId, Category, Message); } }

        //Check Name
        public string RuleName;

        //project uniquename 
        public string ProjectUniqueName { get; set; }

        //Solution
        public string Solution;

        //WSP relative location
        public string WSPRelativeLocation;

        //Hive location
        public string HiveLocation;
        public int LineNumber;

        /// <summary>
        /// Non-numeric, empty or null text stores 0, which LongMessageWithFilename treats as having
        /// no location.
        /// </summary>
        internal void SetLineNumber(string lineNumber)
        {
            if (!int.TryParse(lineNumber, out LineNumber))
                LineNumber = 0;
        }

        public int LinePosition;
        internal void SetLinePosition(string linePosition)
        {
            if (!int.TryParse(linePosition, out LinePosition))
                LinePosition = 0;
        }
        public string Url;
        public string Analyzer;
        public string AnalyzerUrl;
        public string Help;
        public string LongMessageWithFilename
        {
            get
            {
                string template = "{0}: {1}({2},{3},{2},{3}): {4} : {5} : {6} : {7}";
                // When LineNumber is 0 the parenthesised location is left out, even if
                // LinePosition is set.
                if (this.LineNumber == 0)
                    template = "{0}: {1}: {4} : {5} : {6} : {7}";

                return string.Format(template, Solution, this.WSPRelativeLocation, this.LineNumber, this.LinePosition, Severity, CheckId, Category, Message);
            }
        }
    }

    public class OBNOZOCommonException
    {
        public string Message;
        public string Stacktrace;
    }

    public class OBNOZOCommonReport
    {
        public string ReportFilename;
    }

    public class OBNOZOCommonAnalysisResult
    {
        private List<OBNOZOCommonViolation> violations;
        public List<OBNOZOCommonViolation> Violations
        {
            get
            {
                // Because the list is created lazily, assigning null is harmless: the next read
                // returns a fresh empty list. The same holds for Exceptions and Reports.
                if (violations == null)
                    violations = new List<OBNOZOCommonViolation>();
                return violations;
            }
            set
            {
                this.violations = value;
            }
        }

        private List<OBNOZOCommonException> exceptions;

        public List<OBNOZOCommonException> Exceptions
        {
            get
            {
                if (this.exceptions == null)
                {
                    this.exceptions = new List<OBNOZOCommonException>();
                }

                return this.exceptions;
            }
            set
            {
                this.exceptions = value;
            }
        }

        private List<OBNOZOCommonReport> reports;

        public List<OBNOZOCommonReport> Reports
        {
            get
            {
                if (this.reports == null)
                {
                    this.reports = new List<OBNOZOCommonReport>();
                }

                return this.reports;
            }
            set
            {
                this.reports = value;
            }
        }

        /// <summary>
        /// This is the path of the first *.obnozo file in the output folder, or an empty string when
        /// there is none.
        /// </summary>
        public string PathToProjectFile { get; set; }
    }


}
