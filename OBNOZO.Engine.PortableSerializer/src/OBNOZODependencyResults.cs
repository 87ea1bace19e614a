/*
 * The dependency part of an analysis result, saved as its own file of the project: categories,
 * visitors, notifications, suppressed notifications and the dependency visitors that were applied.
 * The constructor takes the arrays from a result by reference; reading a project copies them back
 * onto one.
 */
namespace OBNOZO.Engine.PortableSerializer
{
    public class OBNOZODependencyResults
    {
        /// <summary>
        /// Leaves every member null; XmlSerializer fills them in.
        /// </summary>
        public OBNOZODependencyResults()
        {
        }

        public OBNOZODependencyResults(OBNOZOAnalysisResult result)
        {
            this.DependencyCategories = result.DependencyCategories;
            this.DependencyVisitors = result.DependencyVisitors;
            this.DependencyNotifications = result.DependencyNotifications;
            this.SuppressedDependencyNotifications = result.SuppressedDependencyNotifications;
            this.LoadedDependencyVisitors = result.LoadedDependencyVisitors;
        }

        public SerializedDependencyCategory[] DependencyCategories { get; set; }
        public SerializedDependencyVisitor[] DependencyVisitors { get; set; }
        public SerializedDependencyNotification[] DependencyNotifications { get; set; }
        public SerializedDependencyNotification[] SuppressedDependencyNotifications { get; set; }
        public SerializedLoadedVisitor[] LoadedDependencyVisitors { get; set; }
    }
}
