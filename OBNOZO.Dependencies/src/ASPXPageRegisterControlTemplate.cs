/*
 * For each '<%@ Register' tag in an ASPX page that points to a user control, this rule resolves
 * the tag's source path to a template file and reports a uses-template dependency. Unlike the
 * assembly checks, it searches template files with the general known-dependencies provider.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Dependencies;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.Web;
using OBNOZO.Sdk.Web.Extensions;
using System.ComponentModel;

namespace OBNOZO.Dependencies
{
    /// <summary>
    /// ASPX-Page has user control dependency.
    /// </summary>
    [DependencyMetadataAttribute(typeof(NETDependencies), CheckId = "SPD036904",
        DisplayName = "ASPX Page depends on ControlTemplate",
        Description = "ASPX Page references ControlTemplate in tag '<%@ Register ...'",
        Message = "ASPX Page '{0}' registers ControlTemplate '{1}'",
        SharePointVersion = new[] { "12", "14", "15", "16" })]
    public class ASPXPageRegisterControlTemplate : Dependency<ASPXFile>
    {
        public override void Visit(ASPXFile target, NotificationCollection notifications)
        {
            ISharePointApplication application = target.ParentApplication;
            foreach (ASPXRegisterControl tag in target.GetASPXRegisterControlTags())
            {   
                // SrcToPath serves as both the lookup key and the display name.
                string locationToFile = tag.SrcToPath;
                // The lookup targets TemplateFileReference items, so only control templates
                // packaged in the application, or those the provider supplies, can match.
                IDependencyInformationProvider tagetDepenedency = application.FindTargetDependency(typeof(TemplateFileReference), locationToFile, locationToFile, new KnownDependenciesProvider());
                if (tagetDepenedency != null)
                {
                    // A missing template yields null, and that tag is skipped without notice.
                    Notify(target.DependencyInformationProvider, DependencyRelationship.UsesTemplate, tagetDepenedency, notifications);
                }
            }
        }
    }
}
