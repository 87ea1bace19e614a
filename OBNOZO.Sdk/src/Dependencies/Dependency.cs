/*
 * Base class for dependency visitors, which visit targets of one type and report what each element
 * depends on. The host runs Initialize, then Visit for each target with a shared
 * NotificationCollection, then CleanUp. Notify records a DependencyNotification from the source
 * element to the target; its message is the visitor's message template with the source name as
 * {0}, the target name as {1} and an optional extra value as {2}. Configuration and the comment
 * strings work as they do on Rule.
 */
using System;
using System.Collections.Generic;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;

namespace OBNOZO.Sdk.Dependencies
{
    /// <summary>
    /// Represents a dependency
    /// </summary>
    public abstract class Dependency<TTarget> : IDependency, IVisitor<TTarget> where TTarget : class
    {
        /// <summary>
        /// Protected, so only derived dependency classes can create instances.
        /// </summary>
        protected Dependency() { }

        /// <summary>
        /// Visits (analyzes) a <see cref="T:TTarget"/>
        /// </summary>
        /// <param name="target">The <see cref="T:TTarget"/> to visit.</param>
        /// <param name="notifications">A <see cref="T:Collection`Notification"/> containing a list of
        /// <see cref="T:Notification"/> objects describing the dependencies found.</param>
        public abstract void Visit(TTarget target, NotificationCollection notifications);

        public virtual bool CleanUp()
        {
            return true;
        }

        public virtual bool Initialize()
        {
            return true;
        }

        /// <summary>
        /// Records that source depends on target. A source that is a child item brings its
        /// suppressions, so a suppressed dependency lands in SuppressedNotifications.
        /// </summary>
        protected void Notify(object source, DependencyRelationship relation, IDependencyInformationProvider target, NotificationCollection collection, string extraMessageValue = null)
        {
            var elementSummary = source.GetSummary(string.Empty, true);
            var sourceName = source is IElementSummaryProvider ? ((IElementSummaryProvider)source).ReadableElementName : elementSummary.Name;
            var message = string.Format(this.MessageTemplate(), sourceName, target.ReadableElementName, extraMessageValue);
            var suppressMessageInfo = source is IChildItem ? ((IChildItem)source).GetSuppressMessageInfo() : null;

            var notification = new DependencyNotification(source, this.GetVisitorMetadata(), elementSummary, relation, target, message, this.GetAnalyzer(), suppressMessageInfo);
            lock (collection)
            {
                collection.Add(notification);
            }
        }

        /// <summary>
        /// Configuration (name value pairs) that can be specified in a AnalysisRuleset.
        /// </summary>
        public Dictionary<string, string> Configuration { get; set; } = new Dictionary<string, string>();

        public String ConfigurationCommentVisitor { get; set; }

        public String ConfigurationCommentVisitorGroup { get; set; }

        public String ConfigurationCommentAnalyzer { get; set; }
    }
}
