/*
 * Three rules that inspect the analysed solution packages through the SDK model, each reporting
 * through the base Rule's Notify with a message built from its RuleMetadata Message template. The
 * TemplateFile rule searches every TemplateFileReference under the parent application for the same
 * location. The manifest rule walks a feature's element manifests and reports those with no
 * element definitions. The image rule resolves a feature's ImageUrl under the IMAGES folder and
 * reports it only when neither the known SharePoint files nor any solution in the application
 * supply it.
 */
using System;
using System.Linq;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.Rules;

namespace OBNOZO.Rules.Deployment
{
    /// <summary>
    /// The Message template takes two placeholders: {0} is the file location and {1} is the
    /// readable name of the other solution's element.
    /// </summary>
    [RuleMetadata(
        typeof(DeploymentGroup),
        CheckId              = "SPC060404",
        DisplayName          = "Do not deploy TemplateFile multiple times",
        Description          = "Deploy a TemplateFile only once to SharePoint. Do not deploy the file by different solutions because this could lead to problems if one solution is retracted and removes the file.",
        DefaultSeverity      = Severity.CriticalWarning,
        SharePointVersion    = new string[]{ "12", "14", "15", "16" },
        Message              = "Do not deploy TemplateFile '{0}' multiple times. It is also deployed in solution '{1}'. If one of the solutions is retracted the file could be removed unexpectedly.",
        Resolution           = "Remove the TemplateFile from one of the solutions and deploy the file only once."
        )]
    public class DoNotDeployTemplateFileMultipleTimes : Rule<TemplateFileReference>
    {
        // Called once per TemplateFileReference, so every copy of a duplicated file is reported on
        // its own.
        public override void Visit(TemplateFileReference target, NotificationCollection notifications)
        {
            // Searches the whole parent application, not just this solution, and matches locations
            // case-insensitively. For example, "LAYOUTS\\a.aspx" and "layouts\\A.ASPX" match. The
            // target itself is always in the result.
            var filereferences = target.ParentApplication.ChildsOfType<TemplateFileReference>()
                .Where(file => file.Location.ToLower() == target.Location.ToLower());                
            // The target always counts once, so a count above one means at least one other
            // reference shares the location.
            if (filereferences.Count() > 1)
            {
                // Takes the first match from a different manifest file, and its parent's readable
                // name goes into the message as the other solution.
                var fileOtherSolution = filereferences.Where(file => file.ManifestFile != target.ManifestFile).FirstOrDefault();
                if (fileOtherSolution == null) return;
                var msg = string.Format(this.MessageTemplate(), target.Location, fileOtherSolution.Parent.ReadableElementName);
                this.Notify(target, msg, notifications, target.GetSuppressMessageInfo());
            }
        }
    }

    [RuleMetadata(
        typeof(DeploymentGroup),
        CheckId              = "SPC062111",
        DisplayName          = "Do not deploy empty ElementManifests in Features",
        Description          = "ElementManifests files in Features which do not contain any element have no purpose and should be removed from the solution.",
        DefaultSeverity      = Severity.Warning,
        SharePointVersion    = new string[]{ "12", "14", "15", "16" },
        Message              = "The ElementManifest '{0}' in Feature '{1}' contains no elements. Remove the ElementManifest from the Feature because it has no purpose.",
        Resolution           = "Remove the ElementManifest from the solution. \r\n<strong>Bad Practice</strong> \r\n<code><?xml version=\"1.0\" encoding=\"utf-8\" ?> \r\n<Elements xmlns=\"http://schemas.microsoft.com/sharepoint/\"> \r\n  <!-- no elements defined in XML, file should be removed -->  \r\n</Elements></code>"
        )]
    public class DoNotDeployEmptyElementManifests : Rule<FeatureDefinition>
    {
        // Visited per feature. The notification is attached to the empty manifest, while the
        // suppression info comes from the feature.
        public override void Visit(FeatureDefinition target, NotificationCollection notifications)
        {
            // A feature without an ElementManifests section has nothing to check.
            if (target.ElementManifests == null) return;
            // Items flagged as element files are excluded, so only the element manifests
            // themselves are tested. ToList materialises the filtered set before the loop.
            foreach (var file in target.ElementManifests.Items.Enum().Where(feature => !feature.IsElementFile).ToList())
            {
                // A manifest with no ElementDefinitions object is skipped and never reported.
                if (file.ElementDefinitions == null)
                    continue;
                // Both a null item collection and an empty one count as "contains no elements".
                if (file.ElementDefinitions.Items == null || file.ElementDefinitions.Items.Count() == 0)
                {
                    // Reports only when the helper finds the manifest's file.
                    if (Sdk.Helpers.LongFilenameHelper.FileExists(file.ElementFile))
                    {
                        var msg = string.Format(this.MessageTemplate(), file.ReadableElementName, target.ReadableElementName);
                        this.Notify(file, msg, notifications, target.GetSuppressMessageInfo());
                    }
                }
            }
        }
    }

    [RuleMetadata(
        typeof(DeploymentGroup),
        CheckId              = "SPC062101",
        DisplayName          = "Deploy missing image for Feature",
        Description          = "If a custom icon for a Feature is defined in attribute 'ImageUrl' the file should be deployed to SharePoint if not a SharePoint default image is used.",
        DefaultSeverity      = Severity.Warning,
        SharePointVersion    = new string[]{ "12", "14", "15", "16" },
        Message              = "The Image '{0}' which is referenced in Feature '{1}' in attribute 'ImageUrl' could not be found. The image is not available in the WSP solution packages and it is not an existing SharePoint image. Either deploy the image or remove the attribute 'ImageUrl' from the Feature.",
        Resolution           = "Add the necessary file to the solution as TemplateFile."
        )]
    public class DeployMissingImageForFeature : Rule<FeatureDefinition>
    {
        public override void Visit(FeatureDefinition target, NotificationCollection notifications)
        {
            if (string.IsNullOrEmpty(target.ImageUrl)) return;
            // ImageUrl is taken as relative to the IMAGES template folder, with forward slashes
            // turned into backslashes. For example, "MyFeature/icon.png" becomes
            // "IMAGES\\MyFeature\\icon.png".
            var path = "IMAGES\\" + target.ImageUrl.Replace("/", "\\");
            // Needed only as the ref argument of the next call. Its value is not read afterwards.
            int[] versions = null;
            // A path that matches a known SharePoint template file needs no deployment, so nothing
            // is reported.
            if (Sdk.Dependencies.KnownDependenciesProvider.IsSharePointTemplateFile(path, out versions))
                return;
            // The image also counts as present if any solution in the application deploys it as a
            // template file.
            if (Sdk.Helpers.TemplateFileHelper.IsTemplateFileInSolution(target.ParentApplication, path))
                return;
            var msg = string.Format(this.MessageTemplate(), target.ImageUrl, target.ReadableElementName);
            // The selector points the notification at the feature's ImageUrl attribute.
            this.Notify(target, msg, notifications, x => x.ImageUrl, target.GetSuppressMessageInfo());
        }
    }

}
