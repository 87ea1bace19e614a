/*
 * For template files whose location ends in '.svc', this rule reads the manifest file and extracts
 * the value of the Service attribute. It splits that value into a class name and an assembly name,
 * then looks up the class inside that assembly as an assembly type reference. When the type is
 * found, it reports a class-reference dependency from the template file. Every other template file
 * is ignored.
 */
using System;
using System.IO;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Assembly;
using OBNOZO.Sdk.Dependencies;
using OBNOZO.Sdk.Helpers;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.Web;
using OBNOZO.Sdk.Web.LINQ;
using System.ComponentModel;

namespace OBNOZO.Dependencies
{
    /// <summary>
    /// WCF WebService has assembly depenedency.
    /// </summary>
    [DependencyMetadataAttribute(typeof(NETDependencies), CheckId = "SPD037601",
        DisplayName = "WCF WebService depends on Assembly",
        Description = "WCF WebService references Assembly in tag '<%@ Service ...'",
        Message = "WCF WebService '{0}' depends on assembly '{1}'",
        SharePointVersion = new[] { "12", "14", "15", "16" })]
    public class WCFWebServiceReferencesAssembly : Dependency<TemplateFileReference>
    {
        public override void Visit(TemplateFileReference target, NotificationCollection notifications)
        {
            // The extension test ignores case, so both 'x.SVC' and 'x.svc' qualify.
            if (target.Location.EndsWith(".svc", StringComparison.InvariantCultureIgnoreCase))
            {
                // The lines are read from ManifestFile, not from Location. File.ReadAllLines
                // throws if that path cannot be read, and the exception propagates out of Visit.
                string valueOfAttributeService = WebServiceHelper.GetValueOfAttributeService(System.IO.File.ReadAllLines(target.ManifestFile));

                if (!string.IsNullOrEmpty(valueOfAttributeService))
                {
                    string classname = "";
                    string assemblySimpleName = "";
                    string assmeblyname = "";
                    // The three values start as empty strings because ref arguments must be
                    // definitely assigned before the call. GetClassAndAssembly fills them from the
                    // attribute value.
                    AssemblyHelper.GetClassAndAssembly(valueOfAttributeService, ref classname, ref assmeblyname, ref assemblySimpleName);

                    // If either the assembly part or the class part is missing, no lookup is made.
                    if (string.IsNullOrEmpty(assmeblyname))
                    {
                        return;
                    }

                    if (string.IsNullOrEmpty(classname))
                    {
                        return;
                    }

                    // The match key joins class and assembly with ", ". For example, class
                    // "Ns.Svc" and assembly "Lib" give "Ns.Svc, Lib", while only the class name is
                    // used for display.
                    IDependencyInformationProvider targetItem = target.ParentApplication.FindTargetDependency(typeof(AssemblyTypeReference), classname + ", " + assmeblyname, classname, new KnownAssembliesDependenciesProvider());
                    if (targetItem != null)
                    {
                        Notify(target, DependencyRelationship.ReferenceToClass, targetItem, notifications);
                    }
                }
            }
            
        }
    }
}
