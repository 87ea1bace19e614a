/*
 * For each '<%@ Assembly' tag found in an ASCX control, this rule looks up the assembly the tag
 * names among the application's items and reports a class-reference dependency from the control to
 * that assembly. It belongs to the .NET dependency group. Each tag is handled on its own, so one
 * control can produce several notifications.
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
    /// ASCX-Control has assembly dependency.
    /// </summary>
    [DependencyMetadataAttribute(typeof(NETDependencies), CheckId = "SPD036801",
        DisplayName = "ASCX Control depends on Assembly",
        Description = "ASCX Control references Assembly in tag '<%@ Assembly ...'",
        Message = "ASCX Control '{0}' depends on assembly '{1}'",
        SharePointVersion = new[] { "12", "14", "15","16"})]
    public class ASCXControlAssembly : Dependency<ASCXFile>
    {
        public override void Visit(ASCXFile target, NotificationCollection notifications)
        {
            foreach (ASPXAssemblyTag tag in target.GetASPXAssemblyTags())
            {
                // The tag's Assembly string is passed twice, once as the identity to match and
                // once as the display name, together with a fresh known-assemblies provider. A
                // null result means no matching item was found.
                IDependencyInformationProvider tagetDepenedency = target.ParentApplication.FindTargetDependency(typeof(AssemblyFile),  tag.Assembly,  tag.Assembly, new KnownAssembliesDependenciesProvider());
                if (tagetDepenedency != null)
                {
                    // The source is the control's DependencyInformationProvider, not the file
                    // object itself.
                    Notify(target.DependencyInformationProvider, DependencyRelationship.ReferenceToClass, tagetDepenedency, notifications);
                }
            }
        }
    }
}
