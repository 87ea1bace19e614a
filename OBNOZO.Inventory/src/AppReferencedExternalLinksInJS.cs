/*
 * Scans the syntax tree of a JavaScript file for string literals that are absolute HTTP or HTTPS
 * URLs. Each one is reported with the file name and the line where it occurs. Literals pass
 * through three filters: a prefix test on "http", then exclusions for namespace-style URIs and
 * bare schemes, then a check for an exact scheme prefix.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Inventory;
using OBNOZO.Sdk.JavaScript;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Apps;
using System;
using System.Linq;
using AjaxMin = OBNOZO.Sdk.JavaScript.AjaxMin;

namespace OBNOZO.Inventory
{
    [InventoryMetadata(typeof(ExternalDependenciesGroup), CheckId = "SPI053505", DisplayName = "App Remote Calls from JavaScript", Description = "Provides information about all remote calls from JavaScript in Apps.", Message = "Added remote call from JavaScript to inventory", SharePointVersion = new[] { "15", "16"})]
    public class AppReferencedExternalLinksInJS : Inventory<JavaScriptFile>
    {
        public override void Visit(JavaScriptFile target, NotificationCollection notifications)
        {
            string[] columns = { "Url", "JSFile", "Line" };



            foreach (var cw in target.AstAsEnumerable.Where(node => node is AjaxMin.ConstantWrapper)
                                                     .Cast<AjaxMin.ConstantWrapper>()
                                                     .Where((cw) => cw.IsStringLiteral && cw.Value.ToString().ToLower().StartsWith("http")))
            {

                var value = cw.Value.ToString();
                if (!value.ToLower().StartsWith("http://www.w3.org/") &&
                    !value.ToLower().StartsWith("http://microsoft.com/") &&
                    !value.ToLower().StartsWith("http://schemas.microsoft.com/") &&
                    !(value.ToLower() == "http://") &&
                    !(value.ToLower() == "https://"))
                {
                   
                    // The earlier filter only required a leading "http", so a literal such as
                    // "httpRequest" reaches this point and is rejected here.
                    if (value.ToLower().StartsWith("http://") ||
                        value.ToLower().StartsWith("https://"))
                    {
                        var ancestorSummaryWithLineNumber = target.GetSummaryWithLineNumbers(cw);

                        string[] values = { value, target.FileName, ancestorSummaryWithLineNumber.LineNumber.ToString() };

                        string message = this.MessageTemplate();

                        Notify(target.SummaryProvider, columns, values, message, notifications);
                    }
                }
            }
        }
    }
}
