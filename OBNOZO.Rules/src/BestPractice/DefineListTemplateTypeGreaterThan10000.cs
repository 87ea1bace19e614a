/*
 * Checks each list template definition on its own and reports it when its numeric Type is below
 * 10000. The report names the template and gives its current Type value.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Rules;
using System;

namespace OBNOZO.Rules.BestPractice
{
    /// <summary>
    /// Types of list templates should be defined as full 32-bit integers and greater than 10000. It helps to ensure that there is no misunderstanding with default list templates.
    /// </summary>
    [RuleMetadata(typeof(BestPracticesGroup), CheckId = "SPC055501",
        DisplayName = "Define Type of ListTemplate greater than 10000",
        Description = "The ListTemplate Type should be greater than 10000. This makes it easier to identify custom ListTemplates.",
        DefaultSeverity = Severity.CriticalWarning,
        SharePointVersion = new[] { "12", "14", "15","16" },
        Message = "Make Type of ListTemplate '{0}' greater than 10000 (current value '{1}'). This makes it easier to identify custom ListTemplates.",
        Resolution = "The Type of the ListTemplate should be greater than 10000. It helps to ensure that there is no misunderstanding with default ListTemplates.",
        Links = new[] { "SharePoint SPListTemplateType enumeration", "http://msdn.microsoft.com/en-us/library/microsoft.sharepoint.splisttemplatetype.aspx" })]
    public class DefineListTemplateTypeGreaterThan10000 : Rule<ListTemplateDefinition>
    {
        public override void Visit(ListTemplateDefinition target, NotificationCollection notifications)
        {
            // The comparison is strict. A Type of 100 is reported with the value '100', while
            // 10001 passes. There is no upper bound or sign check, so a negative Type is reported
            // too.
            if (target.Type < 10000)
            {
                var message = String.Format(this.MessageTemplate(), target.ReadableElementName, target.Type.ToString());
                // Unlike the assembly rules, this Notify overload gets the definition itself plus
                // a selector for its Type member, instead of an instruction summary.
                Notify(target, message, notifications, p => p.Type, target.GetSuppressMessageInfo());
            }
        }
    }
}
