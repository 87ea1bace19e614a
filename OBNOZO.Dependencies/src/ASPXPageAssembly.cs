/*
 * For every '<%@ Assembly' tag in an ASPX page, this rule resolves the named assembly in the
 * parent application and reports a class-reference dependency from the page. It mirrors the ASCX
 * assembly rule but applies to pages.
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
    /// ASPX-Page has assembly dependency.
    /// </summary>
    [DependencyMetadataAttribute(typeof(NETDependencies), CheckId = "SPD036903",
        DisplayName = "ASPX Page Assembly",
        Description = "ASPX references Assembly in tag '<%@ Assembly ...'",
        Message = "ASPX '{0}' references assembly '{1}'",
        SharePointVersion = new[] { "12", "14", "15", "16" })]
    public class ASPXPageAssembly  : Dependency<ASPXFile>
    {
        public override void Visit(ASPXFile target, NotificationCollection notifications)
        {
            var application = target.ParentApplication;
            foreach (ASPXAssemblyTag tag in target.GetASPXAssemblyTags())
            {
                // The tag's Assembly value is both key and display name, and a new
                // known-assemblies provider is created for each tag.
                var tagetDepenedency = application.FindTargetDependency(typeof(AssemblyFile),  tag.Assembly,  tag.Assembly, new KnownAssembliesDependenciesProvider());
                if (tagetDepenedency != null)
                {
                    // When the tag does not resolve, nothing is reported, so unknown assemblies
                    // leave no trace in the notifications.
                    Notify(target.DependencyInformationProvider, DependencyRelationship.ReferenceToClass, tagetDepenedency, notifications);
                }
            }
        }
    }
}
