/*
 * The rule part of an analysis result, saved as its own file of the project: categories, visitors,
 * notifications, suppressed notifications and the rule visitors that were applied. The constructor
 * takes the arrays from a result by reference; reading a project copies them back onto one.
 */
namespace OBNOZO.Engine.PortableSerializer
{
    public class OBNOZORuleResults
    {
        /// <summary>
        /// Leaves every member null; XmlSerializer fills them in.
        /// </summary>
        public OBNOZORuleResults()
        {
        }

        public OBNOZORuleResults(OBNOZOAnalysisResult result)
        {
            this.RuleCategories = result.RuleCategories;
            this.RuleVisitors = result.RuleVisitors;
            this.RuleNotifications = result.RuleNotifications;
            this.SuppressedRuleNotifications = result.SuppressedRuleNotifications;
            this.LoadedRuleVisitors = result.LoadedRuleVisitors;
        }

        public SerializedRuleCategory[] RuleCategories { get; set; }
        public SerializedRuleVisitor[] RuleVisitors { get; set; }
        public SerializedRuleNotification[] RuleNotifications { get; set; }
        public SerializedRuleNotification[] SuppressedRuleNotifications { get; set; }
        public SerializedLoadedVisitor[] LoadedRuleVisitors { get; set; }
    }
}
