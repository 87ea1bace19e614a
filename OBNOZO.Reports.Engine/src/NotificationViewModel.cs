/*
 * Wraps one serialized notification and, when present, the serialized visitor that raised it,
 * exposing their fields for the report templates. Visitor-based values fall back to an empty
 * string, 0 or an empty array when there is no visitor. Most text fields of the notification go
 * through AnalysisResultReportViewModel.AnonymizeCompanyNames. The HTML variants add encoding and
 * <wbr> break hints. The source-code properties turn the stored UTF-8 bytes into spans, one per
 * line, with the reported line highlighted. Metric notifications hide all line-number data. An
 * extension method groups any sequence into nested groups by several keys in turn.
 */
using System;
using System.Collections.Generic;
using OBNOZO.Engine.PortableSerializer;
using System.Web.UI;
using System.Linq;
using OBNOZO.Sdk.Reports;
using System.Text;
using OBNOZO.Sdk;
using System.Web;

namespace OBNOZO.Reports.Engine
{
    public class NotificationViewModel
    {

        private SerializedNotification _notification;
        /// <summary>
        /// May be null; each property that reads it checks for that first.
        /// </summary>
        private SerializedVisitor _visitor;

        public NotificationViewModel(SerializedNotification notification, SerializedVisitor visitor)
        {
            this._notification = notification;
            this._visitor = visitor;
        }

        /// <summary>
        /// The kind of analysis whose report shows this notification.
        /// </summary>
        public AnalysisType AnalysisType { get; set; }

        /// <summary>
        /// Exposes the notification's own property list, without anonymizing.
        /// </summary>
        public List<SerializedProperty> Properties{
            get{
                 return this._notification.Properties;
            }
        }

        public string FullName
        {
            get { return AnalysisResultReportViewModel.AnonymizeCompanyNames(this._notification.FullName); }
        }

        public string CheckId
        {
            get { return _visitor == null ? "" : _visitor.CheckId; }
        }

        public string VisitorType
        {
            get
            {
                return _visitor == null ? "" : _visitor.VisitorTargetType;
            }
        }

        /// <summary>
        /// Comes from the notification's Name rather than from the visitor, so it is set even
        /// without a visitor.
        /// </summary>
        public string VisitorName
        {
            get { return this._notification.Name; }
        }

        public string VisitorDisplayName
        {
            get { return _visitor == null ? "" : _visitor.DisplayName; }
        }

        public string VisitorDescription
        {
            get { return _visitor == null ? "" : _visitor.Description; }
        }

        public string VisitorCategoryName
        {
            get { return _visitor == null ? "" : _visitor.Category; }
        }

        public string VisitorCategoryDescription
        {
            get { return _visitor == null ? "" : _visitor.CategoryDescription; }
        }

        public int NumberOfNotifications
        {
            get { return _visitor == null ? 0 : _visitor.NumberOfNotifications; }
        }

        public Severity Severity
        {
            // The stored numeric severity is cast to the Severity enum as is.
            get { return (Severity)this._notification.Severity; }
        }

        public string SeverityDescription
        {
            get { return this._notification.SeverityDescription; }
        }

        /// <summary>
        /// For hotfix notifications this shows the file name from the source-code location instead
        /// of the package name.
        /// </summary>
        public string PackageDisplayName
        {
            get {
                if (HotfixExists())
                {
                    return this.GetRelativePath();
                }
                else
                {
                    return AnalysisResultReportViewModel.AnonymizeCompanyNames(this._notification.PackageDisplayName);
                }
            }
        }

        public string DependencyID
        {
            get { return AnalysisResultReportViewModel.AnonymizeCompanyNames(this._notification.DependencyID); }
        }

        /// <summary>
        /// Uses the same hotfix rule as PackageDisplayName.
        /// </summary>
        public string PackageName
        {
            get
            {
                if (HotfixExists())
                {
                    return this.GetRelativePath();
                }
                else
                {
                    return AnalysisResultReportViewModel.AnonymizeCompanyNames(this._notification.PackageName);
                }
            }
        }

        /// <summary>
        /// Turns "Feature/Sub/File.xml" into "Feature\Sub\File.xml" and returns "File.xml". An
        /// empty location, or one without a separator, falls back to PackageName, which is not
        /// anonymized on this path.
        /// </summary>
        private string GetRelativePath()
        {
            string a = this._notification.WSPRelativeSourceCodeLocation;
            if (!string.IsNullOrEmpty(a))
            {
                a = a.Replace('/', '\\');
                if (a.Contains(@"\"))
                {
                    a = a.Substring(a.LastIndexOf(@"\") + 1);
                    return a;
                }
            }

            return this._notification.PackageName;
        }

        /// <summary>
        /// Compares case-insensitively, so "HotFix" and "HOTFIX" both count.
        /// </summary>
        private bool HotfixExists()
        {
            if (string.Equals(this._notification.PackageName, "hotfix", StringComparison.InvariantCultureIgnoreCase))
            {
                return true;
            }
            return false;
        }

        public string Message
        {
            get { return AnalysisResultReportViewModel.AnonymizeCompanyNames( this._notification.Message); }
        }

        public string SuppressedMessage
        {
            get { return AnalysisResultReportViewModel.AnonymizeCompanyNames(this._notification.SuppressedMessage); }
        }

        public string ElementName
        {
            get { return AnalysisResultReportViewModel.AnonymizeCompanyNames(this._notification.ElementName); }
        }

        public string PackagePath
        {
            get { return AnalysisResultReportViewModel.AnonymizeCompanyNames(this._notification.WSPRelativeLocation); }
        }

        public string SchemaUrl
        {
            get { return _visitor == null ? "" : _visitor.SchemaUrl; }
        }

        public string Help
        {
            get
            {
                return _visitor == null ? "" : _visitor.Help;
            }
        }

        public string Remarks
        {
            get
            {
                return _visitor == null ? "" : _visitor.Remarks;
            }
        }

        public string Resolution
        {
            get
            {
                // Only rule visitors carry a resolution; a null visitor fails the type test and
                // gives an empty string.
                if (_visitor is SerializedRuleVisitor)
                {
                    return ((_visitor as SerializedRuleVisitor).Resolution);
                }

                return string.Empty;
            }
        }
       

        //htmlSafe outputs

        public string HTMLSafeName
        {
            // The same Name that VisitorName returns, after AnonymizeCompanyNames.
            get { return AnalysisResultReportViewModel.AnonymizeCompanyNames(_notification.Name); }
        }

        public string HTMLSafeDescription
        {
            get {
                return AnalysisResultReportViewModel.AnonymizeCompanyNames(this._notification.HTMLSafeDescription);
            }
        }

        public SerializedExternalLink[] ExternalLinks
        {
            // A fresh empty array when there is no visitor, so templates can loop without a null
            // check.
            get { return _visitor == null ? new SerializedExternalLink[] { }: _visitor.ExternalLinks; }
        }

        public string Analyzer
        {
            get { return _visitor == null ? "" : _visitor.AnalyzerName; }
        }

        public string AnalyzerUrl
        {
            get { return _visitor == null ? "" : _visitor.AnalyzerUrl; }
        }

        public string ConfigurationCommentAnalyzer
        {
            get { return this._notification.ConfigurationCommentAnalyzer; }
        }

        public string ConfigurationCommentVisitor
        {
            get
            {
                return this._notification.ConfigurationCommentVisitor;
            }
        }

        public string HTMLSafeMessage
        {
            // Anonymizes first and then applies ReportHelper.MakeHTMLSafe.
            get { return ReportHelper.MakeHTMLSafe(AnalysisResultReportViewModel.AnonymizeCompanyNames(_notification.Message)); }
        }

        public string HTMLSafeMessageWithBreaks
        {
            get { 
               // Break hints are added after the HTML step, so the inserted <wbr> tags stay
               // markup.
               return MakeBreakableAfter(HTMLSafeMessage); 
            }
        }

        public string HiveLocation
        {
            get
            {
                return AnalysisResultReportViewModel.AnonymizeCompanyNames(this._notification.HiveLocation);
            }
        }

        public string HiveLocationWithBreaks
        {
            get
            {
                return AnalysisResultReportViewModel.AnonymizeCompanyNames(MakeBreakableAfter(HiveLocation));
            }
        }

        public string WSPRelativeLocation
        {
            get
            {
                return AnalysisResultReportViewModel.AnonymizeCompanyNames(this._notification.WSPRelativeLocation);
            }
        }

        public string WSPRelativeLocationWithBreaks
        {
            get
            {
                return MakeBreakableAfter(WSPRelativeLocation);
            }
        }

        public string WSPRelativeSourceCodeLocation
        {
            get
            {
                return AnalysisResultReportViewModel.AnonymizeCompanyNames(this._notification.WSPRelativeSourceCodeLocation);
            }
        }
       

        /// <summary>
        /// Metric notifications never report line numbers; others do only when LineNumber is
        /// positive.
        /// </summary>
        public bool HasLineNumber
        {
            get {
                if (this is MetricNotificationViewModel) return false;
                if (this._notification.LineNumber > 0) { return true; } else { return false; };
            }
        }

        public string FileLocation
        {
            get
            {
                return this._notification.FileLocation;
            }
        }

        /// <summary>
        /// True for any non-null byte array, including an empty one.
        /// </summary>
        public bool HasSourceCode
        {
            get {
                if (this._notification.SourceCode == null) { return false; } else { return true; }
            }
        }

        public bool HasSourceCodeLineNumber
        {
            get
            {
                if (this is MetricNotificationViewModel) return false;
                if (this._notification.SourceCodeLineNumber > 0) { return true; } else { return false; };
            }
        }

        public string SourceCodeFormat
        {
            get {
                if (this is MetricNotificationViewModel) return string.Empty;
                return this._notification.SourceCodeFormat; 
            }
        }

        public int SourceCodeLineNumberStart
        {
            get {
                if (this is MetricNotificationViewModel) return 0;
                return this._notification.SourceCodeLineNumberStart; 

            }
        }

        public int SourceCodeLineNumber
        {
            get { 
                if (this is MetricNotificationViewModel) return 0;
                return this._notification.SourceCodeLineNumber; 
            }
        }

        /// <summary>
        /// Null bytes give an empty string. Bytes whose decoded and anonymized text is empty give a
        /// placeholder comment instead.
        /// </summary>
        public string SourceCode
        {
            get 
            { 
                if (_notification.SourceCode == null) return "";
                string sourcecode = AnalysisResultReportViewModel.AnonymizeCompanyNames(System.Text.Encoding.UTF8.GetString(this._notification.SourceCode));
                if (string.IsNullOrEmpty(sourcecode))
                {
                    return "/* source code not properly formatted */";
                }
                else
                {
                    return sourcecode; 
                }
            }
        }

        public string HTMLSafeSourceCode
        {
            get
            {
                string str = this.SourceCode;
                // Strips the CDATA marker tags before encoding, so they do not appear as escaped
                // text.
                str = str.Replace("<CDATA>", "");
                str = str.Replace("</CDATA>", "");
                str = EncodeNonAsciiCharacters(str);
                return str;
            }
        }

        /// <summary>
        /// HTML-encodes first, then writes every character above 127 as a numeric reference, so 'é'
        /// (233) becomes "&amp;#233;". The builder starts 10% larger than the input.
        /// </summary>
        private string EncodeNonAsciiCharacters(string value)
        {
            char[] source = HttpUtility.HtmlEncode(value).ToCharArray();
            var result = new System.Text.StringBuilder(value.Length + (int)(value.Length * 0.1));
            foreach (var c in source)
            {
                var val = Convert.ToInt32(c);
                if (val > 127)
                {
                    result.AppendFormat("&#{0};", val);
                }
                else
                {
                    result.Append(c);
                }
            }
            return result.ToString();
        }

        /// <summary>
        /// Returns text that already holds "&lt;wbr&gt;" unchanged, so applying it twice adds
        /// nothing. Otherwise it inserts a break hint after each backslash, slash and underscore:
        /// "a/b_c" becomes "a/&lt;wbr&gt;b_&lt;wbr&gt;c". The input must not be null.
        /// </summary>
        private string MakeBreakableAfter(string a)
        {
            if (a.Contains("<wbr>")) { return a; }
            a = a.Replace(@"\", @"\<wbr>");
            a = a.Replace("/", "/<wbr>");
            a = a.Replace(@"_", @"_<wbr>");
            a = a.Replace(@"\.", @"\.<wbr>");
            return a;
        }

        public string HTMLSafeSourceCodeWithLineNumbers
        {
            get
            {
                if (this._notification.SourceCode == null) { return ""; }
                string str = AnalysisResultReportViewModel.AnonymizeCompanyNames(System.Text.Encoding.UTF8.GetString(this._notification.SourceCode));
                if (string.IsNullOrEmpty(str))
                {
                    return "/* source code not properly formatted */";
                }

                // SourceCodeLineNumberStart is the number given to the first line of the snippet;
                // it is 0 for metric notifications.
                var start = this.SourceCodeLineNumberStart;
                str = str.Replace(@"\<wbr>", @"\");
                str = str.Replace(@"_<wbr>", @"_");
                str = str.Replace("<CDATA>", "");
                str = str.Replace("</CDATA>", "");
                str = EncodeNonAsciiCharacters(str);
                // Tabs become four non-breaking spaces. All line endings are then unified to \n,
                // so the split below gives one entry per line for CRLF, CR or LF text.
                str = str.Replace("\t", "&nbsp;&nbsp;&nbsp;&nbsp;");
                str = str.Replace("\r\n", "\n");
                str = str.Replace("\r", "\n");
                // Pairs of spaces become two non-breaking spaces; a single space between words
                // stays breakable.
                str = str.Replace("  ", "&nbsp;&nbsp;");
                str = str.Replace(" s.", " SPWeb.");

                // With a reported line, every line is wrapped and the matching one is highlighted;
                // otherwise lines are just wrapped.
                if (this.SourceCodeLineNumber > 0)
                {
                    string outputheader = "";
                    string outputbuilder = "";

                    string[] lines = str.Split(new char[] { '\n' });
                   
                    int i = start;
                    // Opens a wrapper span with id "line" plus the start number; it is closed
                    // after the loop.
                    outputheader += "<span class=\"codeline\" id=\"line" + start + "\">";

                    //loop lines
                    foreach (var line in lines)
                    {
                        // An empty char array makes TrimStart remove leading white space.
                        var origline = MakeBreakableAfter(line).TrimStart(new char[] { });
                        // Counts leading plain spaces at 5px each. Pairs of spaces were already
                        // replaced by &nbsp;, so only a line starting with a single space gets a
                        // margin, and that margin is 5px.
                        int iOffset = (line.Length - line.TrimStart(new char[] { ' ' }).Length) * 5;

                        var strOffset = string.Format("style='margin-left:{0}px'", iOffset);

                        outputbuilder += "<span class=\"line\" " + strOffset + ">";
                        // With start 40 and SourceCodeLineNumber 42, the third line gets the pink
                        // background.
                        if (this.SourceCodeLineNumber == i)
                        {
                            outputbuilder += "<span style=\"background-color: #FFCCCC;\">";
                           
                        }
                        else {
                            outputbuilder += "<span>";
                        }
                        outputbuilder += origline;
                        outputbuilder += "</span></span>";
                        i++;
                    }

                    outputbuilder += "</span>";
                    str =  outputheader + outputbuilder;
                }
                else
                {
                    // Without a reported line, lines get only their own span and break hints, with
                    // no wrapper or highlight.
                    string result = "";

                    string[] lines = str.Split(new char[] { '\n' });
                    foreach (var line in lines)
                    {
                        result += "<span class=\"line\" >" + MakeBreakableAfter(line) + "</span>";
                    }

                    str =  result;
                    
                }
                return str;
            }
        }
        public string UniqueID
        {
            get
            {
                // Concatenates dependency id, line, visitor name and message, for example
                // "dep-12-Name-Text". Metric notifications always contribute 0 for the line.
                return DependencyID + "-" + SourceCodeLineNumber + "-" + VisitorName + "-" + Message;
            }
        }
    }

    public static class NotificationViewModelExtensions
    {
        /// <summary>
        /// Groups by the first selector and, inside each group, recursively by the rest. Selectors
        /// (Severity, VisitorName) yield severity groups whose SubGroups are name groups. The last
        /// level's SubGroups is null, as is the result for no selectors. The Select is deferred, so
        /// groups are built when enumerated.
        /// </summary>
        public static IEnumerable<GroupResult> GroupByMany<TElement>
            (this IEnumerable<TElement> elements,
             params Func<TElement, object>[] groupSelectors)
        {
            if (groupSelectors.Length > 0)
            {
                var selector = groupSelectors.First();

                //reduce the list recursively until zero
                var nextSelectors = groupSelectors.Skip(1).ToArray();
                return
                    elements.GroupBy(selector).Select(
                        g => new GroupResult
                             {
                                 Key = g.Key,
                                 Count = g.Count(),
                                 Items = g,
                                 SubGroups = g.GroupByMany(nextSelectors)
                             });
            }
            else
                return null;
        }

    }
    
}
