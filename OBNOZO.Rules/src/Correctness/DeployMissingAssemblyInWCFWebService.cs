/*
 * Checks that a .svc template file names a service handler whose assembly is among the analysed
 * solutions. The Service attribute value is read from the file's manifest lines and split into
 * class, assembly full name and simple name. The simple name is then looked up across the parent
 * application. A missing attribute ends the check silently. An unsplittable value or an assembly
 * that is not found is reported with the raw attribute value.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Dependencies;
using OBNOZO.Sdk.Helpers;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.Rules;
using System;
using System.Reflection;

// ReSharper disable CheckNamespace
namespace OBNOZO.Rules.Correctness
// ReSharper restore CheckNamespace
{
    [RuleMetadata(typeof (CorrectnessGroup), CheckId = "SPC017601",
        DisplayName = "Deploy missing assembly for WebService (.svc)",
        Description =
            "A WCF Webservice (.svc) file references an assembly which handles the requests for the WebService. This assembly should be present in the solution.",
        DefaultSeverity = Severity.Error, SharePointVersion = new[] { "12", "14", "15", "16" },
        Message = "WCF WebService '{0}' references assembly '{1}' which could not be found within the solutions.",
        Resolution =
            "Add the missing assembly to the solution.",
        Links = new[] { "Creating a Custom WCF Service in SharePoint Foundation", "http://msdn.microsoft.com/en-us/library/ff521581(v=office.14).aspx"})]
    public class DeployMissingAssemblyInWCFWebService : Rule<TemplateFileReference>
    {
        public override void Visit(TemplateFileReference target, NotificationCollection notifications)
        {
            // The suffix test ignores case, so MyService.SVC is checked while MyService.svc.bak is
            // not.
            if (target.Location.EndsWith(".svc", StringComparison.InvariantCultureIgnoreCase))
            {
                var attributeValue = WebServiceHelper.GetValueOfAttributeService(LongFilenameHelper.ReadAllLines(target.ManifestFile));
                if (!string.IsNullOrEmpty(attributeValue))
                {
                    string classFullName = "";
                    string assemblyFullName = "";
                    string assemblySimpleName = "";

                    // The three outputs start as empty strings. If the helper leaves the class or
                    // assembly unset, the test below fails and control falls to the final
                    // notification.
                    AssemblyHelper.GetClassAndAssembly(attributeValue, ref classFullName, ref assemblyFullName,
                        ref assemblySimpleName);

                    if (!string.IsNullOrEmpty(classFullName) && !string.IsNullOrEmpty(assemblyFullName))
                    {
                        IKnownDependenciesProvider definedAssembliesInSolutions = null;

                        // The simple name is passed as both name arguments, and no
                        // known-dependencies provider is supplied. A result that is not an
                        // AssemblyFile becomes null through the as cast.
                        var foundAssembly = target.ParentApplication.FindTargetDependency(typeof (AssemblyFile),
                            assemblySimpleName,
                            assemblySimpleName, definedAssembliesInSolutions) as AssemblyFile;

                        if (foundAssembly != null)
                        {
                            var assemblyName = new AssemblyName(assemblyFullName);
                            string actualAssemblyFullName = assemblyName.FullName;

                            if (foundAssembly.Equals(actualAssemblyFullName))
                            {
                                return;
                            }
                            // If an assembly with that simple name exists but does not match, the
                            // message quotes the declared assembly full name rather than the whole
                            // attribute value. The return stops a second notification.
                            var wrongStrackMessage = string.Format(this.MessageTemplate(), target.ReadableElementName,
                                assemblyFullName);
                            Notify(target, wrongStrackMessage, notifications, target.GetSuppressMessageInfo());
                            return;
                        }
                    }

                    var message = string.Format(this.MessageTemplate(), target.ReadableElementName, attributeValue);
                    Notify(target, message, notifications, target.GetSuppressMessageInfo());
                }
            }
        }
    }
}
