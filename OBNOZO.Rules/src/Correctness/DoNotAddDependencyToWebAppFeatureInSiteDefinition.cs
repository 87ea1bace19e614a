/*
 * Reports site template configurations whose VisibilityFeatureDependency points to a feature with
 * WebApplication scope. The dependency id is first resolved against the analysed application
 * through FindTargetDependency, and a resolved web-application feature raises one notification and
 * ends the check. Otherwise the id, stripped of braces, is compared case-insensitively with the
 * ids from KnownDependenciesProvider. That way features outside the analysed packages are still
 * checked.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Dependencies;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.Rules;
using System;

namespace OBNOZO.Rules.Correctness
{
    /// <summary>
    /// This rule checks if a Visibility Feature is provided by the solution that does not support this feature,
    /// because the definition has scope "WebApplication".
    /// </summary>
    [RuleMetadata(typeof(CorrectnessGroup),
        CheckId = "SPC010703",
        DisplayName = "Do not reference WebApplication Feature in attribute 'VisibilityFeatureDependency'",
        Description = "The attribute 'VisibilityFeatureDependency' is not supported for Features with Web application scope.",
        DefaultSeverity = Severity.CriticalWarning,
        Message = "Do not reference Feature '{0}' with Id '{1}' in attribute 'VisibilityFeatureDependency' of '{2}'. The feature has scope 'WebApplication' which is not supported.",
        Resolution = @"The attribute 'VisibilityFeatureDependency' can be used to hide the site template depending on activated features. This attribute is not supported for Features with Web application scope.
<code><Templates xmlns:ows=""Microsoft.SharePoint""> 
  <Template Name=""RESEARCH"" ID=""10001""> 
    <Configuration ID=""0"" Title=""Research Collaboration site"" 
      Hidden=""FALSE"" ImageUrl=""_layouts/images/stsprev.jpg""  
      Description=""This definition creates a site for the Research  
      team to create, organize, and share general information.""  
      DisplayCategory=""Research & Development""> 
      <b>VisibilityFeatureDependency=""DD903064-C9D8-4718-B4E7-8AB9BD039FFF""</b> 
    </Configuration> 
    ... 
  </Template> 
</Templates></code>",
        Links = new string[] { "Configuration Element (Site)", "http://msdn.microsoft.com/en-us/library/ms476942.aspx" },
        SharePointVersion = new string[] { "12", "14", "15", "16" })]
    public class DoNotAddDependencyToWebAppFeatureInSiteDefinition : Rule<TemplatesTemplateConfiguration>
    {
        /// <summary>
        /// Visits the specified application.
        /// </summary>
        /// <param name="target">FeatureDefinition reference.</param>
        /// <param name="notifications">The notifications.</param>
        public override void Visit(TemplatesTemplateConfiguration target, NotificationCollection notifications)
        {
            // Configurations without the attribute are not checked.
            if (target.VisibilityFeatureDependency != null)
            {
                // The same id is passed as both lookup keys; a result that is not a
                // FeatureDefinition becomes null through the "as" cast.
                FeatureDefinition featureDefinition = target.ParentApplication.FindTargetDependency(typeof(FeatureDefinition), target.VisibilityFeatureDependency, target.VisibilityFeatureDependency) as FeatureDefinition;
                // A resolved feature with any other scope does not return here, so its id still
                // goes through the known-feature comparison below.
                if (featureDefinition != null && featureDefinition.Scope == FeatureScope.WebApplication)
                {
                    string msg = string.Format(this.MessageTemplate(), featureDefinition.ReadableElementName, featureDefinition.Id, target.ReadableElementName);
                    this.Notify(target, msg, notifications, target.GetSuppressMessageInfo());
                    // Returning keeps the known-feature loop from reporting the same dependency a
                    // second time.
                    return;
                }

                // if not found, because in a separate package, make some special test:
                string compareID = target.VisibilityFeatureDependency.Replace("{", "").Replace("}", "");
                // compareID holds the id with braces removed, so a value written with braces
                // matches a known id stored without them.
                foreach (KnownFeature knownFeature in KnownDependenciesProvider.GetKnownFeatures())
                {
                    // Ids match ignoring case. The loop does not stop at the first hit, so every
                    // known entry with that id and WebApplication scope raises its own
                    // notification.
                    if (knownFeature.Id.Equals(compareID, StringComparison.InvariantCultureIgnoreCase) &&
                        knownFeature.Scope == FeatureScope.WebApplication)
                    {
                        string msg = string.Format(this.MessageTemplate(), knownFeature.Title, knownFeature.Id, target.ReadableElementName);
                        this.Notify(target, msg, notifications, target.GetSuppressMessageInfo());
                    }
                }
            }
        }
    }
}
