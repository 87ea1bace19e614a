/*
 * Gathers analysis notifications from many visitors and keeps running totals by severity or kind,
 * by visitor group, by visitor and by package. Suppressed notifications go to their own list. Add
 * is the single entry point. It flags the touched elements, updates every counter under a lock on
 * the internal list, then applies the per-visitor cap for the notification's kind. A kept
 * notification is anonymized, stored and announced through NotificationAdded. Counters are updated
 * before the cap is checked, so the totals include notifications the cap drops. Enumeration and
 * the severity views read the stored list under the same lock.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using OBNOZO.Sdk.Dependencies;
using OBNOZO.Sdk.Engine;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Utilities;
using OBNOZO.Sdk.Visitor;

namespace OBNOZO.Sdk
{
    public class NotificationCollection : IEnumerable<Notification>
    {
        /// <summary>
        /// Each limit caps how many notifications of that kind a single visitor may contribute. The
        /// anonymizer may be null, in which case Add stores notifications as given.
        /// </summary>
        public NotificationCollection(IAnonymizer anonymizer, int maxNotificationsPerRule, int maxNotificationsPerMetric, int maxNotificationsPerInventory, int maxNotificationsPerDependency, int maxNotifications)
        {
            this.anonymizer = anonymizer;
            this.maxNotificationsPerRule = maxNotificationsPerRule;
            this.maxNotificationsPerMetric = maxNotificationsPerMetric;
            this.maxNotificationsPerInventory = maxNotificationsPerInventory;
            this.maxNotificationsPerDependency = maxNotificationsPerDependency;
            this.maxNotifications = maxNotifications;
            // Both lists start empty so Add and AddIgnoredFile can append without null checks; the
            // public setters let callers replace them.
            this.SuppressedNotifications = new List<Notification>();
            this.IgnoredFiles = new List<ExecutionSummary>();
        }

        /// <summary>
        /// Optional; when null, Add skips anonymizing.
        /// </summary>
        private IAnonymizer anonymizer;

        /// <summary>
        /// Running totals maintained by UpdateNotificationsCount: rule notifications are counted
        /// under their severity, other kinds under their own total. Notifications dropped by the
        /// cap are included, suppressed ones are not.
        /// </summary>
        public int NumberOfCriticalErrors { get; private set; }
        public int NumberOfErrors { get; private set; }
        public int NumberOfCriticalWarnings { get; private set; }
        public int NumberOfWarnings { get; private set; }
        public int NumberOfInformations { get; private set; }
        public int NumberOfMetrics { get; private set; }
        public int NumberOfDependencies { get; private set; }
        public int NumberOfInventories { get; private set; }
        public int NumberOfIgnoredFiles { get; private set; }

        /// <summary>
        /// Set to true the first time any visitor reaches the cap for that kind, and never reset by
        /// this class.
        /// </summary>
        public bool IsRuleNotificationsLimited { get; private set; }
        public bool IsMetricNotificationsLimited { get; private set; }
        public bool IsDependencyNotificationsLimited { get; private set; }
        public bool IsInventoryNotificationsLimited { get; private set; }

        /// <summary>
        /// Raised once per stored notification, with the possibly anonymized instance; not raised
        /// for suppressed notifications or those rejected by the cap.
        /// </summary>
        public event Action<Notification> NotificationAdded;

        /// <summary>
        /// These initial values are always overwritten by the constructor.
        /// </summary>
        private int maxNotificationsPerRule = Int32.MaxValue;
        private int maxNotificationsPerMetric = Int32.MaxValue;
        private int maxNotificationsPerInventory = Int32.MaxValue;
        private int maxNotificationsPerDependency = Int32.MaxValue;
        private int maxNotifications = Int32.MaxValue;

        /// <summary>
        /// Keyed by visitor full name. Counts every non-suppressed notification a visitor offered,
        /// including ones the cap rejected, and supplies the count that Add compares with the cap.
        /// </summary>
        private Dictionary<string, int>
            NotificationsPerVisitor = new Dictionary<string, int>();

        /// <summary>
        /// Per visitor full name, how many rule notifications the cap rejected; the three
        /// dictionaries below do the same for inventory, metric and dependency notifications.
        /// </summary>
        private Dictionary<string, int>
            RuleLimitationOverruns = new Dictionary<string, int>();

        private Dictionary<string, int>
            InventoryLimitationOverruns = new Dictionary<string, int>();

        private Dictionary<string, int>
            MetricLimitationOverruns = new Dictionary<string, int>();

        private Dictionary<string, int>
            DependencyLimitationOverruns = new Dictionary<string, int>();
        
        /// <summary>
        /// Gets the errors.
        /// </summary>
        /// <value>The errors.</value>
        public IEnumerable<Notification> Errors
        {
            // Matches Severity.Error only, so critical errors are not included; evaluation is
            // deferred and runs through the locking enumerator.
            get { return this.Where(x => x.Severity == Severity.Error); }
        }

        /// <summary>
        /// Gets the information.
        /// </summary>
        /// <value>The information.</value>
        public IEnumerable<Notification> Information
        {
            get { return this.Where(x => x.Severity == Severity.Information); }
        }

        /// <summary>
        /// Gets the warnings.
        /// </summary>
        /// <value>The warnings.</value>
        public IEnumerable<Notification> Warnings
        {
            // Matches Severity.Warning only, so critical warnings are not included.
            get { return this.Where(x => x.Severity == Severity.Warning); }
        }

        /// <summary>
        /// Receives suppressed notifications, which skip counting, capping, anonymizing, element
        /// flagging and the event.
        /// </summary>
        public List<Notification> SuppressedNotifications { get; set; }

        public List<ExecutionSummary> IgnoredFiles { get; set; }

        /// <summary>
        /// Holds kept notifications and also serves as the lock object shared by Add and
        /// GetEnumerator.
        /// </summary>
        private readonly List<Notification> _notifications = new List<Notification>();

        #region Dictionaries with numbers of notifications in different catagories

        /// <summary>
        /// These dictionaries are keyed by visitor group name and filled through
        /// UpdateNotificationsInDictionary, so metric entries add the metric's Number rather than 1
        /// and aggregated metrics are skipped.
        /// </summary>
        private Dictionary<string, int>
            numberOfCriticalErrorsInCategories = new Dictionary<string, int>();
        private Dictionary<string, int>
            numberOfErrorsInCategories = new Dictionary<string, int>();
        private Dictionary<string, int>
            numberOfCriticalWarningsInCategories = new Dictionary<string, int>();
        private Dictionary<string, int>
            numberOfWarningsInCategories = new Dictionary<string, int>();
        private Dictionary<string, int>
            numberOfInformationsInCategories = new Dictionary<string, int>();
        private Dictionary<string, int>
            numberOfMetricsInCategories = new Dictionary<string, int>();
        private Dictionary<string, int>
            numberOfDependenciesInCategories = new Dictionary<string, int>();
        private Dictionary<string, int>
            numberOfInventoriesInCategories = new Dictionary<string, int>();
        /// <summary>
        /// Keyed by visitor full name, unlike the group-keyed dictionaries above.
        /// </summary>
        private Dictionary<string, int>
            numberOfNotificationsInVisitors = new Dictionary<string, int>();

        /// <summary>
        /// Maps a package name to per-visitor counts within that package; filled by
        /// UpdateSolutionStatistics.
        /// </summary>
        public Dictionary<string, Dictionary<string, int>>
            NumberPerVisitorInSolution = new Dictionary<string, Dictionary<string, int>>();

        #endregion

        /// <summary>
        /// Adds the specified notification.
        /// </summary>
        /// <param name="notification">The notification.</param>
        public void Add(Notification notification)
        {
            // A suppressed notification is set aside and skips every later step.
            if (notification.Suppressed)
            {
                lock (this._notifications)
                {
                    this.SuppressedNotifications.Add(notification);
                }
                return;
            }
            // Elements are flagged before the cap check, so an element can be marked as having
            // notifications even when the notification itself is dropped.
            if (notification.VisitedElement is IChildItem)
            {
                (notification.VisitedElement as IChildItem).HasNotifications = true;
            }
            // A dependency notification also flags its target element.
            if (notification is DependencyNotification)
            {
                if (((notification as DependencyNotification).Target) is IChildItem)
                {
                    ((notification as DependencyNotification).Target as IChildItem).HasNotifications = true;
                }
            }

            Contract.RequiresArgumentNonNull(() => notification, notification);

            lock (this._notifications)
            {
                // Counting happens before the cap check, so the statistics include notifications
                // the cap rejects.
                this.UpdateNotificationsCount(notification);

                string visitorName = notification.VisitorMetadata.FullName;
                if (this.NotificationsPerVisitor.ContainsKey(visitorName))
                {
                    // temp is the count before this notification. With a cap of 3, the fourth
                    // notification from a visitor sees temp 3 and is dropped, while the counter
                    // keeps rising.
                    int temp = this.NotificationsPerVisitor[visitorName];
                    this.NotificationsPerVisitor[visitorName] += 1;
                    if (this.NumberExceedsLimit(temp, notification))
                    {
                        return;
                    }
                }
                else
                {
                    // A visitor's first notification is added without any cap check.
                    this.NotificationsPerVisitor.Add(visitorName, 1);
                }

                if (this.anonymizer != null)
                {
                    // The anonymized result replaces the original both for storage and for the
                    // event.
                    notification = this.anonymizer.AnonymizeNotification(notification) as Notification;
                }
                
                this._notifications.Add(notification);
            }

            // Raised after the lock is released, so handlers run without holding it.
            this.NotificationAdded.Raise(notification);
        }

        /// <summary>
        /// Increments the per-visitor dictionary, the kind or severity total with its matching
        /// group dictionary, and the package statistics.
        /// </summary>
        private void UpdateNotificationsCount(Notification notification)
        {
            // Add already filters suppressed notifications; this guard applies the same rule for
            // any other caller.
            if (notification.Suppressed)
            {
                return;
            }

            // The group name keys the category dictionaries and the full name keys the per-visitor
            // one.
            string visitorGroup = notification.VisitorMetadata.VisitorGroup.GetVisitorGroupMetadata().Name;
            string visitorName = notification.VisitorMetadata.FullName;
            this.UpdateNotificationsInDictionary(notification, numberOfNotificationsInVisitors, visitorName);

            #region Overall Notification Statstics

            // The type checks run in this order, so a notification matching more than one branch
            // is counted only under the first.
            if (notification is DependencyNotification)
			{
				NumberOfDependencies++;
				
                UpdateNotificationsInDictionary(notification, numberOfDependenciesInCategories, visitorGroup);
            }
            else if (notification is MetricNotification)
            {
                // NumberOfMetrics counts every metric notification, but the group dictionary adds
                // each non-aggregated metric's Number. A metric with Number 5 raises the total by
                // 1 and its group by 5.
                NumberOfMetrics++;

                UpdateNotificationsInDictionary(notification, numberOfMetricsInCategories, visitorGroup);
            }
            else if (notification is RuleNotification)
            {
                // Severities outside these five cases increase no counter.
                switch (notification.Severity)
                {
                    case Severity.CriticalError:
                        NumberOfCriticalErrors++;

                        UpdateNotificationsInDictionary(notification, numberOfCriticalErrorsInCategories, visitorGroup);
                        break;
                    case Severity.Error:
                        NumberOfErrors++;

                        UpdateNotificationsInDictionary(notification, numberOfErrorsInCategories, visitorGroup);
                        break;
                    case Severity.CriticalWarning:
                        NumberOfCriticalWarnings++;

                        UpdateNotificationsInDictionary(notification, numberOfCriticalWarningsInCategories, visitorGroup);
                        break;
                    case Severity.Warning:
                        NumberOfWarnings++;

                        UpdateNotificationsInDictionary(notification, numberOfWarningsInCategories, visitorGroup);
                        break;
                    case Severity.Information:
                        NumberOfInformations++;

                        UpdateNotificationsInDictionary(notification, numberOfInformationsInCategories, visitorGroup);
                        break;

                }
            }
            else if (notification is InventoryNotification)
            {
                NumberOfInventories++;

                UpdateNotificationsInDictionary(notification, numberOfInventoriesInCategories, visitorGroup);
            }


            #endregion
            
            // Runs for every notification, including kinds not matched above.
            this.UpdateSolutionStatistics(notification);
        }

        /// <summary>
        /// Adds 1 for most notifications, or a metric's Number for metrics. Aggregated metrics and
        /// null or empty keys leave the dictionary unchanged.
        /// </summary>
        private void UpdateNotificationsInDictionary(Notification notification, Dictionary<string, int> dict, string key)
        {
            if (notification.Suppressed)
            {
                return;
            }

            int val = 1;
            if (notification is MetricNotification)
            {
                if ((notification as MetricNotification).IsAggregated)
                {
                    return;
                }
                val = (notification as MetricNotification).Number;
            }
            // Notifications whose visitor group has no name are not counted by group.
            if (!String.IsNullOrEmpty(key))
            {
                if (dict.ContainsKey(key))
                {
                    dict[key] += val;
                }
                else
                {
                    dict.Add(key, val);
                }
            }
        }

        /// <summary>
        /// Returns true when the visitor's count before this notification has reached the cap for
        /// the notification's kind. In that case it also records the overrun and sets the matching
        /// limited flag. Visitors marked UnlimitedNumberOfNotifications are never capped, and
        /// notifications of any other kind always pass.
        /// </summary>
        private bool NumberExceedsLimit(int currentNumberOfNotifications, Notification notification)
        {
            string visitorName = notification.VisitorMetadata.FullName;
            string category = notification.VisitorMetadata.VisitorGroup.GetVisitorGroupMetadata().Name;
            if (notification.VisitorMetadata.UnlimitedNumberOfNotifications)
            {
                return false;
            }
            else if (notification is DependencyNotification)
            {
                // With a cap of N, counts 0 to N-1 pass, so each visitor keeps at most N
                // dependency notifications.
                if (currentNumberOfNotifications >= maxNotificationsPerDependency)
                {
                    IsDependencyNotificationsLimited = true;
                    if (DependencyLimitationOverruns.ContainsKey(visitorName))
                    {
                        DependencyLimitationOverruns[visitorName]++;
                    }
                    else
                    {
                        DependencyLimitationOverruns.Add(visitorName, 1);
                    }
                    return true;
                }
            }
            else if (notification is MetricNotification)
            {
                if (currentNumberOfNotifications >= maxNotificationsPerMetric)
                {
                    IsMetricNotificationsLimited = true;
                    if (MetricLimitationOverruns.ContainsKey(visitorName))
                    {
                        MetricLimitationOverruns[visitorName]++;
                    }
                    else
                    {
                        MetricLimitationOverruns.Add(visitorName, 1);
                    }
                    return true;
                }
            }
            else if (notification is RuleNotification)
            {
                // Same rule for rule notifications, regardless of their severity.
                if (currentNumberOfNotifications >= maxNotificationsPerRule)
                {
                    IsRuleNotificationsLimited = true;
                    if (RuleLimitationOverruns.ContainsKey(visitorName))
                    {
                        RuleLimitationOverruns[visitorName]++;
                    }
                    else
                    {
                        RuleLimitationOverruns.Add(visitorName, 1);
                    }
                    return true;
                }
            }
            else if (notification is InventoryNotification)
            {
                if (currentNumberOfNotifications >= maxNotificationsPerInventory)
                {
                    IsInventoryNotificationsLimited = true;
                    if (InventoryLimitationOverruns.ContainsKey(visitorName))
                    {
                        InventoryLimitationOverruns[visitorName]++;
                    }
                    else
                    {
                        InventoryLimitationOverruns.Add(visitorName, 1);
                    }
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Returns 0 for an unknown key instead of throwing; a null key still throws from
        /// ContainsKey.
        /// </summary>
        private int GetNumberInDictionary(Dictionary<string, int> dict, string key)
        {
            if (dict.ContainsKey(key))
            {
                return dict[key];
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Adds the range.
        /// </summary>
        /// <param name="notifications">The notifications.</param>
        public void AddRange(IEnumerable<Notification> notifications)
        {
            Contract.RequiresArgumentNonNull(() => notifications, notifications);

            // Locks the caller's sequence, not the internal list. Each Add takes the internal lock
            // separately, so notifications from other threads can interleave with this batch.
            lock (notifications)
            {
                foreach (Notification notification in notifications)
                {
                    this.Add(notification);
                }
            }
        }

        /// <summary>
        /// Adds the range.
        /// </summary>
        /// <param name="notifications">The notifications.</param>
        public void AddRange(params Notification[] notifications)
        {
            // The cast selects the IEnumerable overload rather than calling this params overload
            // again.
            this.AddRange((IEnumerable<Notification>)notifications);
        }

        /// <summary>
        /// Returns an enumerator that iterates through a collection.
        /// </summary>
        /// <returns>
        /// An <see cref="T:System.Collections.IEnumerator"/> object that can be used to iterate through the collection.
        /// </returns>
        public IEnumerator<Notification> GetEnumerator()
        {
            // Because this is an iterator, the lock is taken at the first MoveNext and held until
            // enumeration ends or the enumerator is disposed. Add calls on other threads wait for
            // it.
            lock (this._notifications)
            {
                foreach (Notification notification in this._notifications)
                {
                    yield return notification;
                }
            }
        }

        /// <summary>
        /// Returns an enumerator that iterates through a collection.
        /// </summary>
        /// <returns>
        /// An <see cref="T:System.Collections.IEnumerator"/> object that can be used to iterate through the collection.
        /// </returns>
        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }

        #region Get Number of Notifications In Categories

        /// <summary>
        /// Returns 0 for groups that produced nothing; the name must equal the visitor group
        /// metadata name used while counting.
        /// </summary>
        public int NumberOfMetricsInCategory(string categoryName)
        {
            return GetNumberInDictionary(this.numberOfMetricsInCategories, categoryName);
        }

        public int NumberOfInventoriesInCategory(string categoryName)
        {
            return GetNumberInDictionary(this.numberOfInventoriesInCategories, categoryName);
        }

        public int NumberOfDependenciesInCategory(string categoryName)
        {
            return GetNumberInDictionary(this.numberOfDependenciesInCategories, categoryName);
        }

        public int NumberOfCriticalErrorsInCategory(string categoryName)
        {
            return GetNumberInDictionary(this.numberOfCriticalErrorsInCategories, categoryName);
        }

        public int NumberOfErrorsInCategory(string categoryName)
        {
            return GetNumberInDictionary(this.numberOfErrorsInCategories, categoryName);
        }

        public int NumberOfCriticalWarningsInCategory(string categoryName)
        {
            return GetNumberInDictionary(this.numberOfCriticalWarningsInCategories, categoryName);
        }

        public int NumberOfWarningsInCategory(string categoryName)
        {
            return GetNumberInDictionary(this.numberOfWarningsInCategories, categoryName);
        }

        public int NumberOfInformationsInCategory(string categoryName)
        {
            return GetNumberInDictionary(this.numberOfInformationsInCategories, categoryName);
        }

        #region Get the number of notifications for a specific element
        /// <summary>
        /// Counts every non-suppressed notification of the visitor, including those the cap
        /// dropped.
        /// </summary>
        public int NumberOfNotificationsInVisitor(string visitorFullName)
        {
            return GetNumberInDictionary(this.numberOfNotificationsInVisitors, visitorFullName);
        }
        #endregion

        #endregion

        #region Statistics about the whole solution

        /// <summary>
        /// A notification whose element has no package name is not counted here; the first
        /// notification for a package creates its inner dictionary.
        /// </summary>
        private void UpdateSolutionStatistics(Notification notification)
        {
            Dictionary<string, int> number = null;
            string packageName = notification.ElementSummary.PackageName;
            string visitorName = notification.VisitorMetadata.FullName;
            if (packageName != null)
            {
                if (this.NumberPerVisitorInSolution.ContainsKey(packageName))
                {
                    number = this.NumberPerVisitorInSolution[packageName];
                }
                else
                {
                    number = new Dictionary<string, int>();
                    this.NumberPerVisitorInSolution.Add(packageName, number);
                }
                if (number != null)
                {
                    UpdateNotificationsInDictionary(notification, number, visitorName);
                }
            }
        }


        #endregion

        #region File statistics

        internal void AddIgnoredFile(IVisitor rule, ElementSummary elementSummary, string message)
        {
            // Appends under a lock on the list itself, so concurrent callers can record ignored
            // entries built from the rule and message.
            lock (this.IgnoredFiles)
            {
                this.IgnoredFiles.Add(ExecutionSummary.Ignored(rule, message));
            }
        }
        #endregion

    }
}
