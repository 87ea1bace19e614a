/*
 * Holds one suppression as a read-only record: the check id, the visitor name and category it
 * applies to, its justification and its scope. All values are set once by the constructor.
 */
namespace OBNOZO.Sdk.Visitor
{
    public class SuppressedVisitor
    {
        public SuppressedVisitor(string checkId, string visitorName, string visitorCategory, string justification, string scope)
        {
            this.CheckId = checkId;
            this.VisitorName = visitorName;
            this.VisitorCategory = visitorCategory;
            this.Justification = justification;
            this.Scope = scope;
        }

        public string CheckId { get; private set; }
        public string VisitorName { get; private set; }
        public string VisitorCategory { get; private set; }
        public string Justification { get; private set; }
        public string Scope { get; private set; }
    }
}
