/*
 * Records which page a host-web client web part loads through its content Src. Visit records
 * nothing when there is no content or no Src. A Src starting with "~appWebUrl/" is cut down to a
 * path inside the package and looked up among the app's file definitions, and each matching file
 * is recorded as a static dependency. Any other Src, or an app-relative one that has no app with a
 * solution or finds no file, gets a single static external-link record that carries the raw Src.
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
        CheckId = "SPD016421",
        DisplayName = "HostWeb ClientWebPart references Page",
        Description = "HostWeb ClientWebPart references a Page in attribute 'Src'",
        Message = "HostWeb ClientWebPart '{0}' references Page '{1}'",
        SharePointVersion = new[] { "12", "14", "15", "16" })]
    public class HostWebClientWebPartReferencesPage : Dependency<HostWebClientWebPartDefinition>
    {
        public override void Visit(HostWebClientWebPartDefinition webPart, NotificationCollection notifications)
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
                // Removing everything up to the first slash, and then any query string, turns
                // "~appWebUrl/Pages/Default.aspx?x=1" into "Pages/Default.aspx", the form the
                // package lookup takes.
                string path = pagePath;
                path = path.Substring(path.IndexOf("/") + 1);

                if (path.Contains("?"))
                {
                    path = path.Substring(0, path.IndexOf("?"));
                }

                
                // Only a parent package that is an AppDefinition with a solution is searched;
                // otherwise control falls through to the external-link record.
                var app = webPart.ParentPackage as AppDefinition;

                if (app != null && app.Solution != null)
                {
                    var fileDefinitions = FeatureHelper.FindFileDefinitionsInPackage(app, path);
                    // The return below stops the external-link record whenever at least one file
                    // matched, even if no match could be recorded.
                    if (fileDefinitions.Any())
                    {
                        foreach (var fileDefinition in fileDefinitions)
                        {
                            var dependencyInformationProviderFile = fileDefinition as IDependencyInformationProvider;
                            if (dependencyInformationProviderFile != null)
                            {
                                Notify(webPart, DependencyRelationship.Static, dependencyInformationProviderFile,
                                    notifications);
                            }
                        }

                        return;
                    }
                }
            }

            // Reached for absolute or otherwise unresolved addresses; the Src string serves as
            // both values of the external dependency.
            Notify(webPart, DependencyRelationship.Static,
                new ExternalDependency(typeof (ExternalLink), pagePath, pagePath), notifications);
        }
    }
}
