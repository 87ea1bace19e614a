/*
 * Applies the same brace check as the FieldRef rule to RemoveFieldRef elements. It warns when a
 * non-empty ID lacks a leading "{" or a trailing "}". IDs that are null or empty are skipped. Only
 * the two end characters are tested, so any text between the braces is accepted.
 */
using System;
using System.Linq.Expressions;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Rules;
using OBNOZO.Sdk.Model;

namespace OBNOZO.Rules.Correctness
{
    /// <summary>
    /// The Resolution shows a sample list of RemoveFieldRef entries whose IDs are wrapped in
    /// braces, matching exactly the condition that Visit checks.
    /// </summary>
    [RuleMetadata(typeof(CorrectnessGroup)
        , CheckId = "SPC016603"
        , DisplayName = "Define attribute 'ID' with curly brackets in RemoveFieldRef"
        , Description = "The attribute 'ID' in elements of type 'RemoveFieldRef' should start and end with '}'. Otherwise they may not work correctly."
        , DefaultSeverity = Severity.Warning
        , SharePointVersion = new string[] { "12", "14", "15", "16" }
        , Message = "Define attribute 'ID' with curly brackets in RemoveFieldRef '{0}'. Current value: '{1}'"
        , Resolution = "Add characters '{...}' at start and end of attribute 'ID' in element RemoveFieldRef. The field ID is the string representation of a GUID, including braces. The value is case sensitive. See sample below: \r\n"
                        + "<code><FieldRefs>\r\n"
                        + "   <RemoveFieldRef ID=\"{67df98f4-9dec-48ff-a553-29bece9c5bf4}\" Name=\"Attachments\" />\r\n"
                        + "   <RemoveFieldRef ID=\"{f1e020bc-ba26-443f-bf2f-b68715017bbc}\" Name=\"WorkflowVersion\" />\r\n"
                        + "   ...\r\n"
                        + "</FieldRefs></code>\r\n"
        )]

    /// <summary>
    /// <para>
    /// 字段ID是包含“{”与“}“的字符串，不确定不带“{”和“}“的容器型是否能正常添加Fieldref
    /// </para>
    /// </summary>
    public class DefineValidIDInRemoveFiedRef : Rule<RemoveFieldRefDefinition>
    {
        public override void Visit(RemoveFieldRefDefinition target, NotificationCollection notifications)
        {
            // A RemoveFieldRef with a null or empty ID is left alone, so the rule never reports
            // the absence of an ID.
            if (string.IsNullOrEmpty(target.ID))
            {
                return;
            }

            // For example, an ID that ends with "}" but starts with a letter fails the StartsWith
            // test and is reported.
            if (!target.ID.StartsWith("{") ||
                !target.ID.EndsWith("}"))
            {
                string message = string.Format(this.MessageTemplate(), target.ReadableElementName, target.ID);
                // The message template receives the element's readable name as {0} and the raw ID
                // as {1}, so users see the exact value that failed.
                Notify(target, message, notifications, (t) => t.ID, target.GetSuppressMessageInfo());
            }
        }
    }
}
