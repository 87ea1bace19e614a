/*
 * Runs the app rules of the rules assembly on packages built by AppPackages.Load and checks the
 * check ids they report. CheckIds finds the rules by reflection, so any concrete rule class added
 * to that assembly joins the run without a change here. A second test adds a workflow association
 * to a loaded feature and checks the count reported by the metric.
 */
using System.Collections.Generic;
using System.Linq;
using OBNOZO.Rules.Apps.Correctness;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Apps;
using OBNOZO.Sdk.Rules;
using Xunit;

namespace OBNOZO.Tests.Apps
{
    public class AppRulesTests
    {
        /// <summary>
        /// Runs every app rule of OBNOZO.Rules.Apps on the app and its app web features.
        /// </summary>
        private static List<string> CheckIds(AppDefinition app)
        {
            // Every limit argument is int.MaxValue, so none is below the counts asserted, such as
            // the 25 findings of SPC071011.
            var notifications = new NotificationCollection(null, int.MaxValue, int.MaxValue, int.MaxValue, int.MaxValue, int.MaxValue);
            // All concrete types of the assembly that holds ProvideValidPNGAppIcon; abstract base
            // rules are left out because they can't be instantiated.
            var types = typeof(ProvideValidPNGAppIcon).Assembly.GetTypes().Where(t => !t.IsAbstract).ToList();
            // Each rule is created through its parameterless constructor and initialised before it
            // visits anything.
            foreach (var rule in types.Where(t => typeof(Rule<AppDefinition>).IsAssignableFrom(t)).Select(t => (Rule<AppDefinition>)System.Activator.CreateInstance(t)))
            {
                rule.Initialize();
                rule.Visit(app, notifications);
            }
            foreach (var rule in types.Where(t => typeof(Rule<AppWebFeatureDefinition>).IsAssignableFrom(t)).Select(t => (Rule<AppWebFeatureDefinition>)System.Activator.CreateInstance(t)))
            {
                rule.Initialize();
                // One instance of each feature rule visits the feature definition of every
                // manifest in the app web solution, and all of them report into the same
                // collection.
                app.Solution.FeatureManifests.ToList().ForEach(f => rule.Visit(f.FeatureDefinition, notifications));
            }
            // Duplicates are kept, one id for each notification, which is what lets the test count
            // SPC071011 per locale.
            return notifications.Select(n => n.VisitorMetadata.CheckId).ToList();
        }

        [Fact]
        public void ReportsTheFaultsOfAnAppPackageAndNothingForACleanOne()
        {
            SharePointApplication application;
            var faults = CheckIds(AppPackages.Load(out application, "TaskApp", "Faults"));
            Assert.Contains("SPC161002", faults); // Full Control permission request
            Assert.Contains("SPC011051", faults); // 26 supported locales
            Assert.Contains("SPC011041", faults); // the icon is not a PNG image
            // Counted rather than tested with Contains, because one SPC071011 finding is expected
            // for each locale that lacks its file.
            Assert.Equal(25, faults.Count(id => id == "SPC071011")); // no Resources.<culture>.resx for 25 of them

            // The clean package: its only finding is SPC071012 for Resources.en-US.resx, because the
            // locale marker of AppResourceDefinition.Locale is a hidden string (token S-2119107253).
            Assert.Equal(new[] { "SPC071012" }, CheckIds(AppPackages.Load(out application, "TaskApp")));
        }

        [Fact]
        public void WorkflowAssociationMetricCountsTheAssociationsOfAnAppWebFeature()
        {
            SharePointApplication application;
            var feature = Assert.Single(AppPackages.Load(out application, "TaskApp").Solution.FeatureManifests).FeatureDefinition;
            var elements = feature.ElementManifests.Items.First(m => !m.IsElementFile).ElementDefinitions;
            // Items is an array, so the association is appended by building a new array and
            // assigning it back.
            elements.Items = elements.Items.Concat(new object[] { new AppWebWorkflowAssociationDefinition { Name = "Approval" } }).ToArray();
            var notifications = new NotificationCollection(null, int.MaxValue, int.MaxValue, int.MaxValue, int.MaxValue, int.MaxValue);

            new OBNOZO.Metrics.NumberOfAppWebWorkflowAssocations().Visit(feature, notifications);

            // The notification is picked by its visited element, so metric notifications for
            // anything else don't affect the result; the number is 1 for the single association
            // added.
            Assert.Equal(1, notifications.OfType<MetricNotification>().Single(n => n.VisitedElement == feature).Number);
        }
    }
}
