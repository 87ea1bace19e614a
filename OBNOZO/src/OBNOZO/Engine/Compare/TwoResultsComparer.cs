/*
 * Builds a comparison report from a current analysis result and, when one is set, a previous one.
 * CompareBoth copies the current run's summary counts and its per-rule and per-metric figures.
 * Only if PreviousResult is set does it then run four independent diffs: rule violations,
 * inventory items, external dependencies and run-level warnings. Each new/removed diff is one
 * routine called twice with its two results swapped, so "new" means present now but absent before,
 * and "removed" means the reverse. Both properties are read directly, so CurrentResult must be
 * assigned before CompareBoth is called; the comparer keeps no other state.
 */
namespace OBNOZO.Engine.Compare
{
    using System;
    using System.Linq;
    using PortableSerializer.Comparison;
    using System.Collections.Generic;
    using PortableSerializer;

    /// <summary>
    /// Compares a current analysis result with a previous one.
    /// </summary>
    public class TwoResultsComparer
    {
        #region Properties

        /// <summary>
        /// Gets or sets the current result.
        /// </summary>
        /// <value>
        /// The current result.
        /// </value>
        public ComparableAnalysisResult CurrentResult { get; set; }

        /// <summary>
        /// Gets or sets the previous result.
        /// </summary>
        /// <value>
        /// The previous result.
        /// </value>
        public ComparableAnalysisResult PreviousResult { get; set; }

        #endregion

        #region Methods

        /// <summary>
        /// Compares the both.
        /// </summary>
        /// <returns>
        /// The compared analysis result.
        /// </returns>
        public OBNOZOComparisonComparedAnalysisResult CompareBoth()
        {
            // Summarizes the current run only; the previous run is consulted inside
            // GetComparedAnalysisResult through the PreviousResult property, not passed here.
            var currentResult = this.GetComparedAnalysisResult(this.CurrentResult.AnalysisResult, this.CurrentResult.AnalysisName, this.CurrentResult.FilePath);

            return currentResult;
        }

        /// <summary>
        /// Summary fields and the rule and metric tables come from the currentResult argument,
        /// while the four change sections read both runs from the CurrentResult and PreviousResult
        /// properties.
        /// </summary>
        private OBNOZOComparisonComparedAnalysisResult GetComparedAnalysisResult(OBNOZOAnalysisResult currentResult, string analysisName, string fullPath)
        {
            var result = new OBNOZOComparisonComparedAnalysisResult();
            result.AnalysisName = analysisName;
            result.FullPath = fullPath;
            result.AnalysisDate = currentResult.DateCreated;
            result.SettingsName = currentResult.SettingsName;
            result.VersionNumber = currentResult.VersionNumber;
            result.NumberOfCriticalErrors = currentResult.NumberOfCriticalErrors;
            result.NumberOfCriticalWarnings = currentResult.NumberOfCriticalWarnings;
            result.NumberOfDependencies = currentResult.NumberOfDependencies;
            result.NumberOfErrors = currentResult.NumberOfErrors;
            result.NumberOfExceptions = currentResult.NumberOfExceptions;
            result.NumberOfInformations = currentResult.NumberOfInformations;
            result.NumberOfInventories = currentResult.NumberOfInventories;
            result.NumberOfMetrics = currentResult.NumberOfMetrics;
            result.NumberOfPackages = currentResult.NumberOfPackages;
            result.NumberOfWarnings = currentResult.NumberOfWarnings;

            // Metric and rule tables describe only the current run and are filled even when no
            // previous run is set.
            result.MetricResults = this.GetMetricResults(currentResult);
            result.RuleResults = this.GetRuleResults(currentResult);

            // Without a previous run the four change sections are not assigned here, so the report
            // holds only the summary of the current run.
            if (this.PreviousResult != null)
            {
                result.RuleChanges = this.GetRuleChanges(this.CurrentResult.AnalysisResult, this.PreviousResult.AnalysisResult);
                result.InventoryChanges = this.GetInventoryChanges(this.CurrentResult.AnalysisResult, this.PreviousResult.AnalysisResult);
                result.DependencyChanges = this.GetDependencyChanges(this.CurrentResult.AnalysisResult, this.PreviousResult.AnalysisResult);
                result.AnalysisChanges = this.GetAnalysisChanges(this.CurrentResult.AnalysisResult, this.PreviousResult.AnalysisResult);
            }

            return result;
        }

        private OBNOZODependencyChangesResult GetDependencyChanges(OBNOZOAnalysisResult currentResult, OBNOZOAnalysisResult previousResult)
        {
            // New and Removed are computed independently by the same routine with its arguments
            // swapped.
            return new OBNOZODependencyChangesResult
                       {
                           New = this.GetNewDependencyChanges(currentResult, previousResult),
                           Removed = this.GetRemovedDependencyChanges(currentResult, previousResult)
                       };
        }

        private OBNOZODependencyResult[] GetNewDependencyChanges(OBNOZOAnalysisResult currentResult, OBNOZOAnalysisResult previousResult)
        {
            return this.GetMissingDependencyChanges(currentResult, previousResult);
        }

        private OBNOZODependencyResult[] GetRemovedDependencyChanges(OBNOZOAnalysisResult currentResult, OBNOZOAnalysisResult previousResult)
        {
            // Swapping the arguments reports targets present in the previous run but gone from the
            // current one, with counts taken from the previous run.
            return this.GetMissingDependencyChanges(previousResult, currentResult);
        }

        /// <summary>
        /// Whatever the parameter names say, this reports targets of the first argument that the
        /// second argument lacks; callers pick the direction by argument order.
        /// </summary>
        private OBNOZODependencyResult[] GetMissingDependencyChanges(OBNOZOAnalysisResult currentResult, OBNOZOAnalysisResult previousResult)
        {
            List<OBNOZODependencyResult> result = new List<OBNOZODependencyResult>();
            // If either run has no dependency list, the result is an empty array rather than every
            // target being treated as new or removed.
            if (currentResult.DependencyNotifications != null && previousResult.DependencyNotifications != null)
            {
                // Grouping by TargetDisplayName yields one entry per target; for example, three
                // notifications targeting the same assembly give one entry with Count 3.
                foreach (var currentResultGroup in currentResult.DependencyNotifications.GroupBy(e => e.TargetDisplayName))
                {
                    string key = currentResultGroup.Key;
                    SerializedDependencyNotification first = currentResultGroup.FirstOrDefault();

                    if (first != null)
                    {
                        // Only the first notification of a group decides whether the target counts
                        // as external or SharePoint; the other notifications in the group are not
                        // checked.
                        if (first.IsExternal || first.IsSharePoint)
                        {
                            // The lookup ignores the IsExternal and IsSharePoint flags on the
                            // other side, so a target matched by any notification there is not
                            // reported.
                            if (previousResult.DependencyNotifications.All(f => f.TargetDisplayName != key))
                            {
                                OBNOZODependencyResult visitorResult = new OBNOZODependencyResult
                                                                          {
                                                                              TargetDisplayName = key,
                                                                              Count = currentResultGroup.Count()
                                                                          };

                                result.Add(visitorResult);
                            }
                        }
                    }
                }
            }

            return result.ToArray();
        }

        /// <summary>
        /// Warnings come out in a fixed order: version, rule count, settings. Only the version
        /// warning is non-critical.
        /// </summary>
        private OBNOZOAnalysisChange[] GetAnalysisChanges(OBNOZOAnalysisResult currentResult, OBNOZOAnalysisResult previousResult)
        {
            List<OBNOZOAnalysisChange> changes = new List<OBNOZOAnalysisChange>();
            if (currentResult.VersionNumber != previousResult.VersionNumber)
            {
                OBNOZOAnalysisChange notEqualChange = new OBNOZOAnalysisChange();
                notEqualChange.Message = "Other assemblies where analyzed. Changes of dependencies and some rules may result from this";
                notEqualChange.Critical = false;

                changes.Add(notEqualChange);
            }

            if (currentResult.AppliedRuleVisitors != previousResult.AppliedRuleVisitors)
            {
                // Small differences are tolerated: with 120 and 108 applied rules the difference
                // is 12 and a critical warning is added, while 115 and 108 differ by 7 and add
                // nothing.
                var diff = Math.Abs(currentResult.AppliedRuleVisitors - previousResult.AppliedRuleVisitors);
                if (diff > 10)
                {
                    OBNOZOAnalysisChange notEqual = new OBNOZOAnalysisChange();
                    notEqual.Message = "Another amount of rules were applied. Changes of rules may result from this";
                    notEqual.Critical = true;

                    changes.Add(notEqual);
                }
            }

            // Settings names are compared with ordinal, case-sensitive string equality, so names
            // differing only in letter case still produce a critical warning.
            if (currentResult.SettingsName != previousResult.SettingsName)
            {
                OBNOZOAnalysisChange settingsNameChange = new OBNOZOAnalysisChange();
                settingsNameChange.Message = "Different settings were used. Changes of rules may result from this";
                settingsNameChange.Critical = true;

                changes.Add(settingsNameChange);
            }

            return changes.ToArray();
        }

        /// <summary>
        /// All three lists skip inventory items rejected by IsNoLoadingFileInventory and match
        /// items across runs by DependencyID.
        /// </summary>
        private OBNOZOInventoryChangesResult GetInventoryChanges(OBNOZOAnalysisResult currentResult, OBNOZOAnalysisResult previousResult)
        {
            return new OBNOZOInventoryChangesResult
                       {
                           New = this.GetNewInventoryChanges(currentResult, previousResult),
                           Removed = this.GetRemovedInventoryChanges(currentResult, previousResult),
                           Changed = this.GetChangedInventoryChanges(currentResult, previousResult)
                       };
        }

        /// <summary>
        /// Returns false, excluding the item, when FullName contains "Files" anywhere
        /// (case-sensitive) or ShortName is exactly Actions, Params or Event; every other item
        /// takes part in the comparison.
        /// </summary>
        private bool IsNoLoadingFileInventory(SerializedInventoryNotification serializedInventoryNotification)
        {
            if (serializedInventoryNotification.FullName.Contains("Files"))
            {
                return false;
            }
            if (serializedInventoryNotification.ShortName == "Actions")
            {
                return false;
            }
            if (serializedInventoryNotification.ShortName == "Params")
            {
                return false;
            }
            if (serializedInventoryNotification.ShortName == "Event")
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Reports items present in both runs whose shared fields hold different values; empty when
        /// either inventory list is null.
        /// </summary>
        private OBNOZOInventoryViolationResult[] GetChangedInventoryChanges(OBNOZOAnalysisResult currentResult, OBNOZOAnalysisResult previousResult)
        {
            List<OBNOZOInventoryViolationResult> result = new List<OBNOZOInventoryViolationResult>();

            if (currentResult.InventoryNotifications != null && previousResult.InventoryNotifications != null)
            {
                //View report never loads files, so analysis with files are not comparable. So we ignore those items.
                foreach (var currentInventory in
                    currentResult.InventoryNotifications.Where(this.IsNoLoadingFileInventory))
                {
                    // The previous list is filtered again for every current item, and only the
                    // first previous item with the same DependencyID is compared.
                    var previousInventory =
                        previousResult.InventoryNotifications.Where(this.IsNoLoadingFileInventory).Where(
                            p => p.DependencyID == currentInventory.DependencyID).FirstOrDefault();

                    if (previousInventory != null)
                    {
                        var currentFieldValues = this.GetDictionaryFromInventoryNotification(currentInventory.InventoryFields, currentInventory.InventoryValues);
                        var previousFieldValues = this.GetDictionaryFromInventoryNotification(previousInventory.InventoryFields, previousInventory.InventoryValues);
                        bool isDiff = false;
                        List<string> diffValues = new List<string>();
                        // Only fields present in both runs are compared, so a field added or
                        // dropped between runs produces no difference. For example, Title A before
                        // and B now yields "Title: Previous value: A Current Value: B".
                        foreach (var key in currentFieldValues.Keys)
                        {
                            var current = currentFieldValues[key];
                            if (previousFieldValues.ContainsKey(key))
                            {
                                var previous = previousFieldValues[key];
                                // Values are strings, so this compares their contents rather than
                                // references.
                                if (current != previous)
                                {
                                    var diffText = string.Format("{0}: Previous value: {1} Current Value: {2}", key, previous, current);
                                    diffValues.Add(diffText);
                                    isDiff = true;
                                }
                            }
                        }

                        // All differences for one item are joined with HTML line breaks into a
                        // single message, giving one entry per changed item.
                        if (isDiff)
                        {
                            result.Add(new OBNOZOInventoryViolationResult
                                           {
                                               VisitorName = currentInventory.Name,
                                               DisplayName = currentInventory.ElementName,
                                               Package = currentInventory.PackageName,
                                               Message = string.Join("<br/>", diffValues)
                                           });

                        }
                    }
                }
            }

            return result.ToArray();
        }

        /// <summary>
        /// Pairs fields and values by index, keeping the first value when a field name repeats.
        /// values must be at least as long as fields, or the indexing throws.
        /// </summary>
        private Dictionary<string, string> GetDictionaryFromInventoryNotification(string[] fields, string[] values)
        {
            Dictionary<string, string> result = new Dictionary<string, string>();

            for (int i = 0; i < fields.Length; i++)
            {
                if (!result.ContainsKey(fields[i]))
                {
                    result.Add(fields[i], values[i]);
                }
            }

            return result;
        }

        private OBNOZOInventoryViolationResult[] GetRemovedInventoryChanges(OBNOZOAnalysisResult currentResult, OBNOZOAnalysisResult previousResult)
        {
            // Swapping the runs lists items that existed before but are absent now, with details
            // taken from the previous run.
            return this.GetMissingInventoryChanges(previousResult, currentResult, "A previouse inventory has been lost");
        }

        private OBNOZOInventoryViolationResult[] GetNewInventoryChanges(OBNOZOAnalysisResult currentResult, OBNOZOAnalysisResult previousResult)
        {
            return this.GetMissingInventoryChanges(currentResult, previousResult, "This inventory was not included in the last analysis");
        }

        /// <summary>
        /// Reports items of the first result with no DependencyID match in the second; empty when
        /// either inventory list is null.
        /// </summary>
        private OBNOZOInventoryViolationResult[] GetMissingInventoryChanges(OBNOZOAnalysisResult currentResult, OBNOZOAnalysisResult previousResult, string message)
        {
            List<OBNOZOInventoryViolationResult> result = new List<OBNOZOInventoryViolationResult>();
            if (currentResult.InventoryNotifications != null && previousResult.InventoryNotifications != null)
            {
                //View report never loads files, so analysis with files are not comparable. So we ignore those items.
                foreach (var inventoryNotification in
                    currentResult.InventoryNotifications.Where(this.IsNoLoadingFileInventory))
                {
                    // The second list is filtered anew for each item of the first, and Any stops
                    // at the first matching DependencyID.
                    if (!previousResult.InventoryNotifications.Where(this.IsNoLoadingFileInventory).Any(
                            p => p.DependencyID == inventoryNotification.DependencyID))
                    {
                        // The message embeds the caller's phrase, for example "Inventory
                        // notification for Element X on This inventory was not included in the
                        // last analysis".
                        result.Add(new OBNOZOInventoryViolationResult()
                                       {
                                           VisitorName = inventoryNotification.Name,
                                           DisplayName = inventoryNotification.ElementName,
                                           Package = inventoryNotification.PackageName,
                                           Message = string.Format("Inventory notification for Element {0} on {1}", inventoryNotification.ElementName, message)
                                       });
                    }
                }
            }

            return result.ToArray();
        }

        /// <summary>
        /// True exactly when both notifications carry the same DependencyID.
        /// </summary>
        private bool IsSameDependencyID(SerializedInventoryNotification current, SerializedInventoryNotification other)
        {
            if (other.DependencyID != current.DependencyID)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Treats two items as the same element only when package, full name, element name and
        /// WSP-relative location all match.
        /// </summary>
        private bool IsSameInventoryElement(SerializedInventoryNotification current, SerializedInventoryNotification other)
        {
            if (other.PackageName != current.PackageName)
            {
                return false;
            }

            if (other.FullName != current.FullName)
            {
                return false;
            }

            if (other.ElementName != current.ElementName)
            {
                return false;
            }

            if (other.WSPRelativeLocation != current.WSPRelativeLocation)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// A violation is new when it has no exact or near match in the previous run, and removed
        /// when a previous violation has no match now.
        /// </summary>
        private OBNOZORuleChangesResult GetRuleChanges(OBNOZOAnalysisResult currentResult, OBNOZOAnalysisResult previousResult)
        {
            return new OBNOZORuleChangesResult
                       {
                           New = this.GetNewRuleChanges(currentResult, previousResult),
                           Removed = this.GetRemovedRuleChanges(currentResult, previousResult)
                       };
        }

        private OBNOZORuleViolationResult[] GetRemovedRuleChanges(OBNOZOAnalysisResult currentResult, OBNOZOAnalysisResult previousResult)
        {
            return this.GetMissingRuleChanges(previousResult, currentResult);
        }

        private OBNOZORuleViolationResult[] GetNewRuleChanges(OBNOZOAnalysisResult currentResult, OBNOZOAnalysisResult previousResult)
        {
            return this.GetMissingRuleChanges(currentResult, previousResult);
        }

        /// <summary>
        /// Lists notifications of the first result without a match in the second. CheckId, Category
        /// and DisplayName come from the first result's rule visitors, so RuleVisitors must be set
        /// whenever RuleNotifications is.
        /// </summary>
        private OBNOZORuleViolationResult[] GetMissingRuleChanges(OBNOZOAnalysisResult currentResult, OBNOZOAnalysisResult previousResult)
        {
            List<OBNOZORuleViolationResult> result = new List<OBNOZORuleViolationResult>();
            if (currentResult.RuleNotifications != null && previousResult.RuleNotifications != null)
            {
                foreach (var serializedRuleNotification in currentResult.RuleNotifications)
                {
                    if (!this.HasPreviousRuleNotificationComparison(serializedRuleNotification, previousResult))
                    {
                        var ruleVisitor = currentResult.RuleVisitors.FirstOrDefault(e => e.FullName == serializedRuleNotification.FullName);
                        // A notification whose rule has no visitor with the same FullName is left
                        // out of the list.
                        if (ruleVisitor != null)
                        {
                            result.Add(
                            new OBNOZORuleViolationResult
                            {
                                VisitorFullName = serializedRuleNotification.FullName,
                                VisitorName = serializedRuleNotification.Name,
                                VisitorCheckId = ruleVisitor.CheckId,
                                VisitorSeverity = serializedRuleNotification.Severity.ToString(),
                                VisitorCategory = ruleVisitor.Category,
                                VisitorDisplayName = ruleVisitor.DisplayName,
                                Message = serializedRuleNotification.Message,
                                Package = serializedRuleNotification.PackageName,
                            });
                        }
                    }
                }
            }

            return result.ToArray();
        }

        /// <summary>
        /// The exact test runs first; the looser test catches violations whose line or file key
        /// moved between runs.
        /// </summary>
        private bool HasPreviousRuleNotificationComparison(SerializedRuleNotification currentNotification, OBNOZOAnalysisResult previousResult)
        {
            if (previousResult.RuleNotifications != null)
            {
                if (previousResult.RuleNotifications.Any(e => this.IsSerializedRuleNotificationExact(currentNotification, e)))
                {
                    return true;
                }

                if (previousResult.RuleNotifications.Any(e => this.IsSerializedRuleNotificationAlmostPreciseOnSourceCodeReference(currentNotification, e)))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Exact means same rule, message, element, package and source line number, plus the same
        /// file key from GetFileNameFromCodeReferenceString.
        /// </summary>
        private bool IsSerializedRuleNotificationExact(SerializedRuleNotification notification, SerializedRuleNotification otherNotification)
        {
            if (otherNotification.FullName == notification.FullName &&
                otherNotification.Message == notification.Message &&
                (this.GetFileNameFromCodeReferenceString(otherNotification.WSPRelativeSourceCodeLocation) ==
                this.GetFileNameFromCodeReferenceString(notification.WSPRelativeSourceCodeLocation)) &&
                otherNotification.ElementName == notification.ElementName &&
                otherNotification.PackageName == notification.PackageName &&
                otherNotification.SourceCodeLineNumber == notification.SourceCodeLineNumber)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Reduces a source location to a key for matching. The argument must not be null, since
        /// EndsWith is called on it directly. Locations not ending in .cs come back unchanged. For
        /// .cs files the extension and everything up to the last dot are removed. The remainder is
        /// kept only if it is longer than 12 characters and its last 10 parse as an int; otherwise
        /// all such files share the key FilesContent.
        /// </summary>
        private string GetFileNameFromCodeReferenceString(string sourceCodeReferenceString)
        {
            if (!sourceCodeReferenceString.EndsWith(".cs"))
            {
                return sourceCodeReferenceString;
            }

            // For example, Feature.Receiver.cs becomes Feature.Receiver and then Receiver, which
            // is 8 characters long and so maps to FilesContent.
            sourceCodeReferenceString = sourceCodeReferenceString.Substring(0, sourceCodeReferenceString.Length - 3);

            if (sourceCodeReferenceString.Contains("."))
            {
                // Only the text after the last remaining dot is kept; a name without dots is kept
                // whole.
                sourceCodeReferenceString = sourceCodeReferenceString.Substring(sourceCodeReferenceString.LastIndexOf(".", StringComparison.Ordinal) + 1);
            }

            int test;
            //Some hash generators added Hash into the fileName
            if (sourceCodeReferenceString.Length > 12 && int.TryParse(sourceCodeReferenceString.Substring(sourceCodeReferenceString.Length - (10)), out test))
            {
                return sourceCodeReferenceString;
            }

            return "FilesContent";
        }

        private bool IsSerializedRuleNotificationAlmostPreciseOnSourceCodeReference(SerializedRuleNotification notification, SerializedRuleNotification otherNotification)
        {
            if (otherNotification.FullName == notification.FullName &&
                otherNotification.Message == notification.Message &&
                otherNotification.ElementName == notification.ElementName &&
                otherNotification.PackageName == notification.PackageName)
            {
                return true;
            }

            if (otherNotification.FullName == notification.FullName &&
                (this.GetFileNameFromCodeReferenceString(otherNotification.WSPRelativeSourceCodeLocation) ==
                this.GetFileNameFromCodeReferenceString(notification.WSPRelativeSourceCodeLocation)) &&
                otherNotification.ElementName == notification.ElementName &&
                otherNotification.PackageName == notification.PackageName &&
            (otherNotification.SourceCodeLineNumber + 30) > notification.SourceCodeLineNumber && (otherNotification.SourceCodeLineNumber - 30) < notification.SourceCodeLineNumber)
            {
                return true;
            }

            return false;
        }


        /// <summary>
        /// Grouping by Category lists metrics category by category, with categories in order of
        /// first appearance; each entry carries that visitor's notification count.
        /// </summary>
        private OBNOZOComparisonComparedMetricResult[] GetMetricResults(OBNOZOAnalysisResult analysisResult)
        {
            List<OBNOZOComparisonComparedMetricResult> result = new List<OBNOZOComparisonComparedMetricResult>();
            if (analysisResult.MetricVisitors != null)
            {
                foreach (var visitorGroup in analysisResult.MetricVisitors.GroupBy(e => e.Category).ToList())
                {
                    foreach (var resultVisitor in visitorGroup)
                    {
                        OBNOZOComparisonComparedMetricResult visitorResult = new OBNOZOComparisonComparedMetricResult();
                        visitorResult.CheckId = resultVisitor.CheckId;
                        visitorResult.Category = visitorGroup.Key;
                        visitorResult.DisplayName = resultVisitor.DisplayName;
                        visitorResult.Name = resultVisitor.Name;
                        visitorResult.Number = resultVisitor.NumberOfNotifications;

                        result.Add(visitorResult);
                    }
                }
            }

            return result.ToArray();
        }

        /// <summary>
        /// Returns one entry per rule visitor of the run, in the visitors' order, carrying the
        /// rule's default severity rather than the severity of any single notification; empty when
        /// RuleVisitors is null.
        /// </summary>
        private OBNOZOComparisonComparedRuleResult[] GetRuleResults(OBNOZOAnalysisResult analysisResult)
        {
            List<OBNOZOComparisonComparedRuleResult> result = new List<OBNOZOComparisonComparedRuleResult>();
            if (analysisResult.RuleVisitors != null)
            {
                foreach (var resultVisitor in analysisResult.RuleVisitors)
                {
                    OBNOZOComparisonComparedRuleResult visitorResult = new OBNOZOComparisonComparedRuleResult();
                    visitorResult.CheckId = resultVisitor.CheckId;
                    visitorResult.Category = resultVisitor.Category;
                    visitorResult.DisplayName = resultVisitor.DisplayName;
                    visitorResult.Name = resultVisitor.Name;
                    visitorResult.Number = resultVisitor.NumberOfNotifications;
                    visitorResult.Severity = resultVisitor.DefaultSeverity;

                    result.Add(visitorResult);
                }

            }

            return result.ToArray();
        }
        #endregion

    }
}
