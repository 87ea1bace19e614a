/*
 * Lists the ASMX web services a solution deploys, one row per service file. Both visitors walk the
 * solution's root files and pick .asmx files by location prefix: ADMISAPI for admin services,
 * ISAPI for the others. WebServiceHelper reads each file's WebService directive, splits its Class
 * value into class and assembly name, finds the matching loaded assembly in the same application
 * and collects the names of methods marked WebMethod. A file without a usable directive returns
 * null and is left out.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using Mono.Cecil;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Helpers;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.Inventory;

namespace OBNOZO.Inventory
{
    [InventoryMetadata(typeof(CustomizationsGroup), CheckId = "SPI030101", DisplayName = "Admin WebServices", Description = "Provides list of all implemented custom administation web services.", Message = "Added webservice job '{0}' to inventory",
        SharePointVersion = new string[] { "12", "14", "15", "16" })]
    public class AdminWebServices : OBNOZO.Sdk.Inventory.Inventory<SolutionDefinition>
    {
        public override void Visit(SolutionDefinition solution, NotificationCollection notifications)
        {
            var headers = new[] { "Name", "Assembly", "ASMX File", "WebMethods" };
            foreach (var rootFile in solution.RootFiles.Enum())
            {
                // Both tests ignore case; the ISAPI visitor cannot match these files, because
                // "ADMISAPI" does not start with "ISAPI".
                if (rootFile.Location.StartsWith("ADMISAPI", StringComparison.InvariantCultureIgnoreCase) && rootFile.Location.EndsWith(".asmx", StringComparison.InvariantCultureIgnoreCase))
                {
                    var content = WebServiceHelper.NotifyWebService(solution, notifications, rootFile);
                    if (content != null)
                    {
                        // content[0] is the class name taken from the directive.
                        var message = string.Format(this.MessageTemplate(), content[0]);
                        this.Notify(solution, headers, content, message, notifications);
                    }
                }
            }
        }
    }

    [InventoryMetadata(typeof(CustomizationsGroup), CheckId = "SPI030102", DisplayName = "WebServices", Description = "Provides list of all implemented custom web services.", Message = "Added webservice job '{0}' to inventory",
        SharePointVersion = new string[] { "12", "14", "15", "16" })]
    public class WebServices : OBNOZO.Sdk.Inventory.Inventory<SolutionDefinition>
    {
        public override void Visit(SolutionDefinition solution, NotificationCollection notifications)
        {
            var headers = new[] { "Name", "Assembly", "ASMX File", "WebMethods" };
            foreach (var rootFile in solution.RootFiles.Enum())
            {
                // Only root files whose location starts with ISAPI and ends in .asmx are examined.
                if (rootFile.Location.StartsWith("ISAPI", StringComparison.InvariantCultureIgnoreCase) && rootFile.Location.EndsWith(".asmx", StringComparison.InvariantCultureIgnoreCase))
                {
                    var content = WebServiceHelper.NotifyWebService(solution, notifications, rootFile);
                    if (content != null)
                    {
                        var message = string.Format(this.MessageTemplate(), content[0]);
                        this.Notify(solution, headers, content, message, notifications);
                    }
                }
            }
        }
    }


    internal class WebServiceHelper
    {
        internal static string[] NotifyWebService(SolutionDefinition solution, NotificationCollection notifications, RootFileReference rootFile)
        {
            var content = LongFilenameHelper.ReadAllText(rootFile.ManifestFile);
            // With IgnorePatternWhitespace the spaces in the pattern are ignored, so WebService
            // and Class need no whitespace between them; "." does not cross line breaks, so the
            // directive must sit on one line, and RightToLeft tries the last directive in the file
            // first.
            var regex = new Regex("<%@.*WebService .* Class=\"(?<namespace>.*)\".*%>", RegexOptions.IgnoreCase | RegexOptions.IgnorePatternWhitespace | RegexOptions.RightToLeft);
            foreach (Match match in regex.Matches(content))
            {
                var valueOfNamespace = match.Groups["namespace"].Value;
                // Matches without a comma carry no assembly name and are skipped; the first match
                // with one ends the search.
                if (valueOfNamespace.Contains(","))
                {
                    var className = valueOfNamespace.Substring(0, valueOfNamespace.IndexOf(",", StringComparison.InvariantCultureIgnoreCase)).Trim();
                    var assemblyName = valueOfNamespace.Substring(valueOfNamespace.IndexOf(",", StringComparison.InvariantCultureIgnoreCase) + 1).Trim();
                    // The assembly name must equal the Cecil full name exactly, spacing included;
                    // if nothing matches, the row is still returned with an empty WebMethods
                    // column.
                    var assemblyFile = rootFile.ParentApplication.ChildsOfType<AssemblyFile>().Where(assembly => assembly.AssemblyDefinition != null).FirstOrDefault(assembly => assembly.AssemblyDefinition.FullName == assemblyName);
                    var webMethods = "";
                    if (assemblyFile != null)
                    {
                        webMethods = string.Join(
                            "\n ",
                            assemblyFile.AllTypeDefinitions().Where(t => t.FullNameMatches(className)).SelectMany(t => t.Methods).Where(
                                m => m.ContainsAttribute("System.Web.Services.WebMethodAttribute")).Select(m => m.Name).ToArray());
                    }
                    // Field order matches the headers Name, Assembly, ASMX File, WebMethods.
                    return new[] { className, assemblyName, rootFile.Location, webMethods };
                }
            }
            return null;
        }
    }
}
