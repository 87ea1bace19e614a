/*
 * For each '<%@ Page' tag in an ASPX page, this rule looks up the assembly named in the tag and
 * reports a base-class dependency from the page to that assembly. This is how a page's Inherits
 * declaration shows up as a link to code.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Dependencies;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.Web;
using OBNOZO.Sdk.Web.Extensions;
using OBNOZO.Sdk.Web.LINQ;
using System.ComponentModel;
using OBNOZO.Sdk.Assembly;

namespace OBNOZO.Dependencies
{
    /// <summary>
    /// ASPX-Page has inherits dependency.
    /// </summary>
    [DependencyMetadataAttribute(typeof(NETDependencies), CheckId = "SPD036902",
        DisplayName = "ASPX Page Inherits",
        Description = "ASPX references Assembly in tag '<%@ Page ...'",
        Message = "ASPX '{0}' inherits from assembly '{1}'",
        SharePointVersion = new[] { "12", "14", "15", "16" })]
    public class ASPXPageInherits : Dependency<ASPXFile>
    {
        public override void Visit(ASPXFile target, NotificationCollection notifications)
        {
            var application = target.ParentApplication;
            foreach (ASPXPageTag tag in target.GetASPXPageTags())
            {
                // The lookup reads the application through target.ParentApplication again rather
                // than through the local variable; both refer to the same object.
                var tagetDepenedency = target.ParentApplication.FindTargetDependency(typeof(AssemblyFile), tag.Assembly, tag.Assembly, new KnownAssembliesDependenciesProvider());
                if (tagetDepenedency != null)
                {
                    // ReferenceToBaseClass sets this rule apart from the Assembly and Register
                    // rules, which report ReferenceToClass and UsesTemplate.
                    Notify(target.DependencyInformationProvider, DependencyRelationship.ReferenceToBaseClass, tagetDepenedency, notifications);
                }
            }
        }
    }
}
