/*
 * Finds the page that an app-web client web part points to in its content Src and records it as a
 * dependency. Without content or Src nothing happens. A "~appWebUrl/" address is trimmed to a
 * package-relative path and its matching package files become static records. Every other case
 * ends in one static external-link record that holds the Src unchanged. The result is that each
 * web part with a Src gets either file records or the external record, never both.
 */
using System;
using System.Linq;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Dependencies;
using OBNOZO.Sdk.Helpers;
using OBNOZO.Sdk.Model.Apps;

namespace OBNOZO.Dependencies
{
    [DependencyMetadataAttribute(typeof(FeatureLevelDependencies),
        CheckId = "SPD016411",
        DisplayName = "AppWeb ClientWebPart references Page",
        Description = "AppWeb ClientWebPart references a Page in attribute 'Src'",
        Message = "AppWeb ClientWebPart '{0}' references Page '{1}'",
        SharePointVersion = new[] { "12", "14", "15", "16" })]
    public class AppWebClientWebPartReferencesPage : Dependency<AppWebClientWebPartDefinition>
    {
        public override void Visit(AppWebClientWebPartDefinition webPart, NotificationCollection notifications)
        {
            if (webPart.Content == null)
            {
                return;
            }

            if (webPart.Content.Src == null)
            {
                return;
            }


            string pagePath = webPart.Content.Src;

            // AppRelative
            if (pagePath.StartsWith("~appWebUrl/"))
            {
                // Example: "~appWebUrl/Lists/Page.aspx?a=b" loses its prefix at the first slash
                // and its query at the '?', leaving "Lists/Page.aspx".
                string path = pagePath;
                path = path.Substring(path.IndexOf("/") + 1);

                if (path.Contains("?"))
                {
                    path = path.Substring(0, path.IndexOf("?"));
                }

                
                var app = webPart.ParentPackage as AppDefinition;

                if (app != null && app.Solution != null)
                {
                    // The lookup runs only for an app package that has a solution; with no package
                    // or no solution, the Src is treated as external below.
                    var fileDefinitions = FeatureHelper.FindFileDefinitionsInPackage(app, path);
                    if (fileDefinitions.Any())
                    {
                        foreach (var fileDefinition in fileDefinitions)
                        {
                            // Matches that do not implement IDependencyInformationProvider are
                            // skipped, so when files match but none of them qualify, nothing at
                            // all is recorded.
                            var dependencyInformationProviderFile = fileDefinition as IDependencyInformationProvider;
                            if (dependencyInformationProviderFile != null)
                            {
                                Notify(webPart, DependencyRelationship.Static,
                                    dependencyInformationProviderFile, notifications);
                            }
                        }

                        return;
                    }
                }
            }

            // Shared fallback for non-app-relative addresses and for app-relative paths that no
            // package file matched.
            Notify(webPart, DependencyRelationship.Static,
                new ExternalDependency(typeof (ExternalLink), pagePath, pagePath), notifications);
        }
    }
}
