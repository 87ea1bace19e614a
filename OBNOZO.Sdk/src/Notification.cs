/*
 * The abstract base of every finding. The constructor checks its inputs, removes characters XML
 * cannot hold from the message, and marks the finding suppressed when the suppression info lists
 * the rule's CheckId. Severity is read live from VisitorMetadata, so changing that metadata after
 * creation changes what gets reported. Three properties render the finding as single-line text for
 * build and tool output.
 */
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Serialization;
using System.Collections.Generic;
using System;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Utilities;
using OBNOZO.Sdk.Visitor;

namespace OBNOZO.Sdk
{
    /// <summary>
    ///     Represents a common result across all analysis and inspector instances
    /// </summary>
    [DebuggerDisplay("Severity: {Severity} Rule: {VisitorMetadata} Element: {ElementSummary} Message: {Message}")]
    public abstract class Notification
    {
        public Notification(object visitedElement, VisitorMetadata ruleMetadata, ElementSummary elementSummary, string message, AnalyzerInfo analyzer, SuppressMessageInfo suppressMessageInfo)
        {
            Contract.RequiresArgumentNonNull(() => visitedElement, visitedElement);
            Contract.RequiresArgumentNonNull(() => ruleMetadata, ruleMetadata);

            VisitedElement = visitedElement;
            this.VisitorMetadata = ruleMetadata;
            this.ElementSummary = elementSummary;
            Message = CleanInvalidXmlChars(message);
            Analyzer = analyzer;
            if (suppressMessageInfo != null)
            {
                // The first suppression entry whose CheckId equals the rule's is used, comparing
                // with ordinal, case-sensitive string equality.
                var suppressedVisitor = suppressMessageInfo.SuppressedVisitors.Where(sup => sup.CheckId == VisitorMetadata.CheckId).FirstOrDefault();
                if (suppressedVisitor != null)
                {
                    Suppressed = true;
                    SuppressedMessage = suppressedVisitor.Justification.OrDefault("No justification available");
                }
            }
        }

        /// <summary>
        /// Keeps tab, LF, CR, 0x20 to 0xD7FF and 0xE000 to 0xFFFD. It also keeps surrogate code
        /// units, so characters above 0xFFFF, stored as pairs, survive. Characters such as 0x00,
        /// 0x0B or 0xFFFE are removed. A null message makes Regex.Replace throw
        /// ArgumentNullException.
        /// </summary>
        private string CleanInvalidXmlChars(string text)
        {
            // From xml spec valid chars: 
            // #x9 | #xA | #xD | [#x20-#xD7FF] | [#xE000-#xFFFD] | [#x10000-#x10FFFF]     
            // any Unicode character, excluding the surrogate blocks, FFFE, and FFFF.
            string re = @"[^\x09\x0A\x0D\x20-\uD7FF\uE000-\uFFFD\uD800-\uDFFF]";
            return Regex.Replace(text, re, "");
        }

        /// <summary>
        ///     Describes where the notification occurred
        /// </summary>
        public ElementSummary ElementSummary { get; set; }

        /// <summary>
        ///     Gets and sets the element that is represented in the notification
        /// </summary>
        public object VisitedElement { get; set; }

        /// <summary>
        ///     Gets and sets the Visitor Metadata in the notification
        /// </summary>
        public VisitorMetadata VisitorMetadata { get; set; }

        /// <summary>
        ///     Gets and sets an object that represents the results of
        ///     inspecting an object with respect to the problem presented in
        ///     the associated metadata.
        /// </summary>
        public string Message { get; set; }


        /// <summary>
        ///     Gets and sets the analyzer associated with the manifest
        /// </summary>
        public AnalyzerInfo Analyzer { get; set; }

        public bool Suppressed { get; set; }

        public string SuppressedMessage { get; set; }

        /// <summary>
        /// Returns the summary's own dictionary, so changes made through it are visible on the
        /// ElementSummary.
        /// </summary>
        public Dictionary<string, string> Properties
        {
            get { return ElementSummary.Properties; }
        }

        public Severity Severity
        {
            get
            {
                return VisitorMetadata.Severity;
            }
        }

        public string SeverityDescription
        {
            get
            {
                return GetEnumDescription(Severity);
            }
        }

        /// <summary>
        /// Looks up the enum field by its name and returns its Description attribute, or the plain
        /// name, such as "Warning", when there is none.
        /// </summary>
        private string GetEnumDescription(Enum value)
        {
            DescriptionAttribute[] attributes = (DescriptionAttribute[])value.GetType().GetField(value.ToString()).GetCustomAttributes(typeof(DescriptionAttribute), false);
            if (attributes.Length > 0)
            {
                return attributes[0].Description;
            }
            else
            {
                return value.ToString();
            }
        }

        public virtual string GetNotificationInfo()
        {
            return this.Message;
        }

        /// <summary>
        /// Critical severities are folded into error and warning in this format. For example:
        /// "Elements.xml(12,5): error SPC1: Bad value [My.wsp]".
        /// </summary>
        public string FormatTfs
        {
            get
            {
                Severity severity = this.Severity;
                if (this.Severity == Severity.CriticalError)
                {
                    severity = Severity.Error;
                }
                if (this.Severity == Severity.CriticalWarning)
                {
                    severity = Severity.Warning;
                }

                return string.Format("{0}({1},{2}): {3} {4}: {5} [{6}]", this.ElementSummary.WspRelativeFilename, this.ElementSummary.LineNumber, this.ElementSummary.LinePosition, severity.ToString().ToLower(), this.VisitorMetadata.CheckId, this.Message, this.ElementSummary.SolutionFilename);
            }
        }

        /// <summary>
        /// Unlike FormatVsNet, critical severities are printed unmapped. The type prefix drops
        /// "Notification" from the class name, so RuleNotification prints "Rule". Line and position
        /// are repeated as both the start and end of the range.
        /// </summary>
        public string FormatString
        {
            get
            {
                var notificationType = this.GetType().Name.Replace("Notification", "");

                // error: severity; file(line,column,line,column-endcolumn): rulecategory : ruleId : description

                Severity severity = this.Severity;

                return string.Format("{8}: {0}; {1}({2},{3},{2},{3}): {4} : {5} : {6}: {7}", severity, this.ElementSummary.WspRelativeFilename, this.ElementSummary.LineNumber, this.ElementSummary.LinePosition, severity.ToString().ToLower(), this.VisitorMetadata.CheckId, this.VisitorMetadata.VisitorGroup, this.Message, notificationType);
            }
        }

        /// <summary>
        /// Same layout as FormatString, but critical severities are mapped down. The first field
        /// shows the enum name as written, for example "Warning", and a later field shows it
        /// lowered.
        /// </summary>
        public string FormatVsNet
        {
            get
            {
                var notificationType = this.GetType().Name.Replace("Notification", "");

                // error: severity; file(line,column,line,column-endcolumn): rulecategory : ruleId : description

                Severity severity = this.Severity;
                if (this.Severity == Severity.CriticalError)
                {
                    severity = Severity.Error;
                }
                if (this.Severity == Severity.CriticalWarning)
                {
                    severity = Severity.Warning;
                }

                return string.Format("{8}: {0}; {1}({2},{3},{2},{3}): {4} : {5} : {6}: {7}", severity, this.ElementSummary.WspRelativeFilename, this.ElementSummary.LineNumber, this.ElementSummary.LinePosition, severity.ToString().ToLower(), this.VisitorMetadata.CheckId, this.VisitorMetadata.VisitorGroup, this.Message, notificationType);
            }
        }
    }
}
