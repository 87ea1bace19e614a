/*
 * Connects a site template configuration to the feature whose ID appears in its
 * VisibilityFeatureDependency attribute. When the attribute is set, the feature is looked up by
 * that ID in the parent application. A hit is recorded with the ConditionalActivation relationship
 * instead of Static, which reflects that the feature only governs whether the template is offered.
 * A missing attribute or an unknown feature ID records nothing.
 */
using System.Linq;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Dependencies;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;

namespace OBNOZO.Dependencies
{          
    [DependencyMetadataAttribute(typeof(SolutionLevelDependencies),
        CheckId = "SPD010705",
        DisplayName = "SiteDefinition Template references Feature in VisibilityFeatureDependency",
        Description = "SiteDefinition Configuration can reference Features in attribute VisibilityFeatureDependency",
        Message = "SiteDefinition Template '{0}' references Feature '{1}'",
        SharePointVersion = new[] { "12", "14", "15", "16" },
        Remarks = @"The following example from webtempsps.xml shows that template ""CMSPUBLISHING#39"" is only visible if Feature ""SharePoint Server Publishing Infrastructure"" is activated: 

<code><?xml version=""1.0"" encoding=""utf-8""?> 
<Templates xmlns:ows=""Microsoft SharePoint""> 
  ...
  <Template Name=""CMSPUBLISHING"" ID=""39"" >
    <Configuration 
      ID=""0"" 
      Title=""Publishing Site"" 
      Hidden=""FALSE"" 
      ImageUrl=""/_layouts/images/stpb.png"" 
      DisplayCategory=""Publishing"" 
      ... 
      <b>VisibilityFeatureDependency=""F6924D36-2FA8-4f0b-B16D-06B7250180FA""</b> > 
    </Configuration> 
  </Template> 
  ... 
<Templates></code>")]
    public class SiteTemplateConfigurationReferencesVisibilityFeatureDependency : Dependency<TemplatesTemplateConfiguration>
    {
        public override void Visit(TemplatesTemplateConfiguration configuration, NotificationCollection notifications)
        {
            if (configuration.VisibilityFeatureDependency != null)
            {
                // The feature ID string is passed as both lookup values.
                var dependency = configuration.ParentApplication.FindTargetDependency(typeof(FeatureDefinition), configuration.VisibilityFeatureDependency, configuration.VisibilityFeatureDependency, new KnownDependenciesProvider());
                if (dependency != null)
                {
                    // ConditionalActivation sets this record apart from the static records the
                    // other rules produce.
                    Notify(configuration, DependencyRelationship.ConditionalActivation, dependency,
                        notifications);
                }                
            }
        }
    }
}
