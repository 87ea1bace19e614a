/*
 * For each '<%@ Register' tag in an ASPX page that carries an assembly, this rule resolves that
 * assembly and reports a dependency from the page. It covers registrations of server controls from
 * code libraries, not user control files.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Dependencies;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.Web;
using OBNOZO.Sdk.Web.Extensions;
using System.ComponentModel;
using OBNOZO.Sdk.Assembly;

namespace OBNOZO.Dependencies
{
    /// <summary>
    /// ASPX-Page has registers dependency.
    /// </summary>
    [DependencyMetadataAttribute(typeof(NETDependencies), CheckId = "SPD036901",
        DisplayName = "ASPX Page Registers",
        Description = "ASPX references Assembly in tag '<%@ Register ...'",
        Message = "ASPX '{0}' registers assembly '{1}'",
        SharePointVersion = new[] { "12", "14", "15", "16" })]
    public class ASPXPageRegister : Dependency<ASPXFile>
    {
        public override void Visit(ASPXFile target, NotificationCollection notifications)
        {
            var application = target.ParentApplication;
            foreach (ASPXRegisterTag tag in target.GetASPXRegisterTags())
            {
                // The tag's Assembly value is both match key and display name, checked against the
                // application and the known-assemblies provider.
                var tagetDepenedency = application.FindTargetDependency(typeof(AssemblyFile), tag.Assembly, tag.Assembly, new KnownAssembliesDependenciesProvider());
                if (tagetDepenedency != null)
                {
                    // The result is reported as UsesTemplate, the same relationship the
                    // ControlTemplate rule uses, even though the target here is an assembly file.
                    Notify(target.DependencyInformationProvider, DependencyRelationship.UsesTemplate, tagetDepenedency, notifications);
                }
            }
        }
    }
}
