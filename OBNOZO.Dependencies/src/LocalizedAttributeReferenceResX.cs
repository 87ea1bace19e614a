/*
 * Connects a localized property value to the .resx files it draws on. Properties are skipped when
 * their element is not an IChildItem, when they are not localized, or when they are feature
 * resources. The file named in the value is looked up under the application's Resources folder and
 * recorded as static. A second lookup on the same base name gathers the other matching files, such
 * as other locales, and records them as optional, leaving out the one already recorded as static.
 */
using System.Linq;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Dependencies;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;

namespace OBNOZO.Dependencies
{
    [DependencyMetadataAttribute(typeof(GeneralDependencies),
        CheckId = "SPD990101",
        DisplayName = "Localized attribute references Resource file",
        Description = "In localized attributes (e.g. '$Resources:core,key') a file with extension .resx is referenced (in this sample 'core.resx'. This could be an existing SharePoint resource file or a .resx-file in the application. This includes references to all locales of a resource file (e.g. 'core.de-de.resx').",
        Message = "Localized attribute '{2}' of element {0} references Resource file '{1}'",
        SharePointVersion = new[] { "14", "15", "16" })]
    public class LocalizedAttributeReferenceResX : Dependency<LocalizableProperty>
    {
        public override void Visit(LocalizableProperty property, NotificationCollection notifications)
        {
            // The element has to be an IChildItem to reach ParentApplication, which both lookups
            // below depend on.
            var element = property.SharePointElement as IChildItem;
            if (element == null)
            {
                return;
            }

            if (!property.IsLocalized)
            {
                return;
            }

            if (property.IsFeatureResource)
            {
                return;
            }

            ISharePointApplication parentApp = element.ParentApplication;

            // With a resource file name of "core", this builds "Resources\core.resx".
            string resxPath = @"Resources\" + property.ResourceFileNameWithoutExtension + ".resx";
            var referencedResx = parentApp.FindTargetDependency(typeof(RootFileReference), resxPath, resxPath, new KnownDependenciesProvider());
            if (referencedResx != null)
            {
                // The property name is passed as an extra message argument.
                Notify(element, DependencyRelationship.Static, referencedResx, notifications, property.PropertyName);
            }

            // other locales of the same resource file
            string resxBasePath = @"Resources\" + property.ResourceFileNameWithoutExtension;
            // Passing null instead of a KnownDependenciesProvider limits this lookup to what the
            // application itself holds.
            var localizedResxFiles = parentApp.FindTargetDependencies(typeof(RootFileReference), resxBasePath, resxBasePath + ".resx", null);
            if (localizedResxFiles != null)
            {
                // Comparing UniqueIdentifier keeps the main file from being recorded twice; when
                // the main lookup failed, every match is kept.
                foreach (var localizedResx in localizedResxFiles.Where(r => referencedResx == null || r.UniqueIdentifier != referencedResx.UniqueIdentifier))
                {
                    Notify(element, DependencyRelationship.Optional, localizedResx, notifications, property.PropertyName);
                }
            }
        }
    }
}
