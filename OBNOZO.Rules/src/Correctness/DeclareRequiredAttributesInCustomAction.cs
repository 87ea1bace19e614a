/*
 * Reports a CustomAction that has a null or empty Title, with an Info-level notification. Custom
 * actions whose Location is exactly "ScriptLink" are exempt and return before the Title check.
 */
using System;
using System.Linq.Expressions;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Rules;
using OBNOZO.Sdk.Model;

namespace OBNOZO.Rules.Correctness
{
    [RuleMetadata(typeof(CorrectnessGroup)
        , CheckId = "SPC015701"
        , DisplayName = "Declare required attribute in CustomAction"
        , Description = "Required attribute 'Title' must be declared in CustomAction."
        , DefaultSeverity = Severity.Info
        , SharePointVersion = new string[] { "12", "14", "15", "16" }
        , Message = "Add missing attribute '{0}' to CustomAction '{1}'."
        , Resolution = "Add the missing attributes to the CustomAction."
    )]

    /// <summary>
    /// <para>此规则用来确保在 <see cref="CustomActionDefinition"/> 中包含了必须属性：Title（Location 为 ScriptLink 时除外）。</para>
    /// </summary>
    /// <remarks>
    /// <para>
    /// <strong>Bad Practice</strong>(13534): 
    /// The CustomAction does not declare attribute Title.
    /// </para>
    /// </remarks>
    public class DeclareRequiredAttributesInCustomAction : Rule<CustomActionDefinition>
    {
        public override void Visit(CustomActionDefinition target, NotificationCollection notifications)
        {
            // The comparison is an exact, case-sensitive match, so a Location written as
            // "scriptlink" is not exempt and its Title is still checked.
            if (string.Equals(target.Location, "ScriptLink"))
            {
                return;
            }

            // A Title that is present but empty is reported the same way as one that is absent.
            if (string.IsNullOrEmpty(target.Title))
            {
                string message = string.Format(this.MessageTemplate(), "Title", target.ReadableElementName);
                // The attribute name "Title" is fixed in the message as {0}. No member selector is
                // passed, so the overload without one is used.
                Notify(target, message, notifications, target.GetSuppressMessageInfo());
            }
        }
    }
}
