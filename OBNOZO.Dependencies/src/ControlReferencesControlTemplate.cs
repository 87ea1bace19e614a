/*
 * Ties a delegate control to the .ascx control template named in its ControlSrc. The source is
 * rewritten from a URL under "_controltemplates" into a backslash path rooted at CONTROLTEMPLATES.
 * That path is then looked up as a template file reference in the parent application. A hit is
 * recorded as a static dependency, and an empty ControlSrc or a path that resolves to nothing
 * records nothing.
 */
using System;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Dependencies;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;
using CustomProjects.SharePoint;
using OBNOZO.Sdk.Assembly;

namespace OBNOZO.Dependencies
{
    [DependencyMetadataAttribute(typeof(FeatureLevelDependencies),
        CheckId = "SPD016102",
        DisplayName = "Control references ControlTemplate",
        Description = "DelegateControl references a ControlTemplate in attribute 'ControlSrc' which contains the code of the control.",
        Message = "Control '{0}' references ControlTemplate '{1}'",
        SharePointVersion = new[] { "12", "14", "15", "16"}
        )]
    public class ControlReferencesControlTemplate : Dependency<DelegateControlDefinition>
    {
        public override void Visit(DelegateControlDefinition target, NotificationCollection notifications)
        {
            ISharePointApplication parentApp = target.ParentApplication;

            if (! string.IsNullOrEmpty(target.ControlSrc))
            {
                // normalize CONTROLSRC
                string registeredControlLocation = target.ControlSrc;
                // Example: "/_controltemplates/My/Ctl.ascx" is lowercased, has its prefix replaced
                // and its slashes flipped, giving "CONTROLTEMPLATES\my\ctl.ascx".
                registeredControlLocation = registeredControlLocation.ToLower().Replace("~/_controltemplates/", "CONTROLTEMPLATES/");
                registeredControlLocation = registeredControlLocation.ToLower().Replace("/_controltemplates/", "CONTROLTEMPLATES/");
                registeredControlLocation = registeredControlLocation.Replace("/", @"\");

                var controlTemplateDefinition = parentApp.FindTargetDependency(typeof(TemplateFileReference), registeredControlLocation,
                    registeredControlLocation, new KnownDependenciesProvider());

                // A ControlSrc outside "_controltemplates" keeps its own path, with only its case
                // and slashes changed, and is looked up as it stands.
                if (controlTemplateDefinition != null)
                {
                    Notify(target, DependencyRelationship.Static, controlTemplateDefinition,
                        notifications);
                }
            }
        }
    }
}
