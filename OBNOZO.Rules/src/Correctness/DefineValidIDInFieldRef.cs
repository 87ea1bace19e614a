/*
 * Warns when a FieldRef inside a content type has an ID that does not both begin with "{" and end
 * with "}". An ID that is null or empty is not checked. Only the first and last characters are
 * examined, so the value between the braces is not validated: "{abc}" passes, while "abc}" and
 * "{abc" are both flagged.
 */
using System;
using System.Linq.Expressions;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Rules;
using OBNOZO.Sdk.Model;

namespace OBNOZO.Rules.Correctness
{
    [RuleMetadata(typeof(CorrectnessGroup)
        , CheckId = "SPC016502"
        , DisplayName = "Define attribute 'ID' with curly brackets in FieldRef"
        , Description = "The attribute 'ID' in elements of type 'FieldRef' should start and end with '}'. Otherwise they may not work correctly."
        , DefaultSeverity = Severity.Warning
        , SharePointVersion = new string[] { "12", "14", "15", "16" }
        , Message = "Define attribute 'ID' with curly brackets in FieldRef '{0}'. Current value: '{1}'"
        , Resolution = "Add characters '{...}' at start and end of attribute 'ID' in element FieldRef. The field ID is the string representation of a GUID, including braces. The value is case sensitive."
        )]

    /// <summary>
    /// <para>
    /// 字段ID是包含“{”与“}“的字符串，不确定不带“{”和“}“的容器型是否能正常添加Fieldref
    /// </para>
    /// </summary>
    public class DefineValidIDInFieldRef : Rule<FieldRefInCTDefinition>
    {
        public override void Visit(FieldRefInCTDefinition target, NotificationCollection notifications)
        {
            // A FieldRef with no ID has nothing to check, so it produces no notification from this
            // rule.
            if (string.IsNullOrEmpty(target.ID))
            {
                return; 
            }

            // The two tests are joined with OR, so a missing brace at either end is enough to flag
            // the ID.
            if (!target.ID.StartsWith("{") || 
                !target.ID.EndsWith("}"))
            {
                string message = string.Format(this.MessageTemplate(), target.ReadableElementName, target.ID);
                // The message shows the current ID as {1}, and the selector ties the notification
                // to the ID member.
                Notify(target, message, notifications, (t) => t.ID, target.GetSuppressMessageInfo());
            }
        }
    }
}
