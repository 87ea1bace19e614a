/*
 * Exposes one rule finding to the report: its line and position as numbers, as strings and as a
 * combined label, plus the Assembly, Type and Method entries looked up by name in the finding's
 * property list. The base NotificationViewModel receives the same notification and visitor, and
 * this class keeps its own typed reference for the rule-specific fields.
 */
using System.Linq;
using OBNOZO.Engine.PortableSerializer;

namespace OBNOZO.Reports.Engine
{
    public class RuleNotificationViewModel : NotificationViewModel
    {
        private readonly SerializedRuleNotification _notification;

        public RuleNotificationViewModel(SerializedRuleNotification notification,SerializedRuleVisitor visitor) : base(notification,visitor)
        {
            _notification = notification;
        }

        public string LineNumber
        {
            get { return _notification.LineNumber.ToString(); }
        }

        public int LineNumberInt
        {
            get { return _notification.LineNumber; }
        }


        public int ColumnNumber
        {
            get { return _notification.LinePosition; }
        }

        public string LinePosition
        {
            get { return _notification.LinePosition.ToString(); }
        }


        public string Location
        {
            get { return string.Format("Line: {0}, Position {1}", _notification.LineNumber, _notification.LinePosition); }
        }

        public string PropertyAssembly
        {
            get {
                // If several properties are named exactly "Assembly", the first one wins. When
                // none exists the result is an empty string, and a found value is passed through
                // AnonymizeCompanyNames before it is returned. PropertyType and PropertyMethod
                // work the same way.
                var prop = _notification.Properties.Where(p => p.Name == "Assembly").FirstOrDefault(); 
                if (prop != null)
                {
                    return AnalysisResultReportViewModel.AnonymizeCompanyNames(prop.Value);
                }
                return string.Empty;
            }
        }
        
        public string PropertyType
        {
            get {
                var prop = _notification.Properties.Where(p => p.Name == "Type").FirstOrDefault(); 
                if (prop != null)
                {
                    return AnalysisResultReportViewModel.AnonymizeCompanyNames(prop.Value);
                }
                return string.Empty;
            }
        }
        
        public string PropertyMethod
        {
            get {
                var prop = _notification.Properties.Where(p => p.Name == "Method").FirstOrDefault(); 
                if (prop != null)
                {
                    return AnalysisResultReportViewModel.AnonymizeCompanyNames(prop.Value);
                }
                return string.Empty;
            }
        }
    }
}
