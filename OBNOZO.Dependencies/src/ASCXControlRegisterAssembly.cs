/*
 * For each '<%@ Register' tag in an ASCX control, this rule resolves the assembly named in the tag
 * and reports a uses-template dependency from the control. It is the ASCX counterpart of the ASPX
 * Register rule.
 */
using System.ComponentModel;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Assembly;
using OBNOZO.Sdk.Dependencies;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.Web;
using OBNOZO.Sdk.Web.Extensions;

namespace OBNOZO.Dependencies
{
    /// <summary>
    /// ASCX-Control has register dependency.
    /// </summary>
    [DependencyMetadataAttribute(typeof(NETDependencies), CheckId = "SPD036802",
        DisplayName = "ASCX Control registers Assembly",
        Description = "ASCX Control references Assembly in tag '<%@ Register ...'",
        Message = "ASCX Control '{0}' registers Assembly '{1}'",
        SharePointVersion = new[] { "12", "14", "15", "16" })]
    public class ASCXControlRegisterAssembly : Dependency<ASCXFile>
    {
        public override void Visit(ASCXFile target, NotificationCollection notifications)
        {
            foreach (ASPXRegisterTag tag in target.GetASPXRegisterTags())
            {
                // The tag's Assembly string is passed as both the identity and the display name. A
                // null result means neither the application nor the known-assemblies provider
                // holds it.
                IDependencyInformationProvider tagetDepenedency = target.ParentApplication.FindTargetDependency(typeof(AssemblyFile),  tag.Assembly,  tag.Assembly, new KnownAssembliesDependenciesProvider());
                if (tagetDepenedency != null)
                {
                    // Each resolved tag yields its own notification, so repeated tags naming the
                    // same assembly are each reported.
                    Notify(target.DependencyInformationProvider, DependencyRelationship.UsesTemplate, tagetDepenedency, notifications);
                }
            }
        }
    }
}
