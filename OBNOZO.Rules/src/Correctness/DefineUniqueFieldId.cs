/*
 * Reports a field whose ID matches the ID of another field defined in an element manifest anywhere
 * in the same application. For each visited field, the rule queries all field definitions of the
 * parent application and compares IDs with braces removed and without regard to case. It emits one
 * notification per match. Because each field of a duplicate pair is visited on its own, both
 * fields end up reported.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.Rules;
using System;
using System.Linq;

namespace OBNOZO.Rules.Correctness
{
    /// <summary>
    /// Verify that the attribute "ID" in fields is unique.
    /// </summary>
    [RuleMetadata(typeof(CorrectnessGroup),
        CheckId = "SPC015103",
        DisplayName = "Define a unique Field ID",
        Description = "The ID of a Field must be unique in the farm. ",
        DefaultSeverity = Severity.CriticalError,
        SharePointVersion = new string[] { "12", "14", "15", "16" }, Message = "ID '{0}' of Field '{1}' in {2} '{3}' is used multiple times. Field {4} in {5} '{6}' uses same id '{7}'",
        Resolution = "The attribute ID of Field must be unique. In some case the id of a Field could be used more than once because of copy-paste errors during development.")]
    public class DefineUniqueFieldId : Rule<FieldDefinition>
    {
        public override void Visit(FieldDefinition target, NotificationCollection notifications)
        {
            // ignore all definitions without ID
            if (string.IsNullOrEmpty(target.ID))
                return;

            // Fields declared inside a list definition are never checked as targets.
            if (target.Parent is ListDefinition)
                return;

            // Candidates are limited to fields whose parent is an element manifest. Both bracket
            // characters are stripped before comparing, so '{ABC}' and 'abc' count as equal. The
            // field itself is kept out of its matches by comparing unique identifiers in lower
            // case.
            var duplicates = from field in target.ParentApplication.ChildsOfType<FieldDefinition>()
                             where field.Parent is ElementManifestReference
                             where !string.IsNullOrEmpty(field.ID) &&
                                   field.ID.Replace(OBNOZO.Sdk.Model.Constants.CurlyBracketsOpeningTag, "").Replace(OBNOZO.Sdk.Model.Constants.CurlyBracketsClosingTag, "").Equals(target.ID.Replace(OBNOZO.Sdk.Model.Constants.CurlyBracketsOpeningTag, "").Replace(OBNOZO.Sdk.Model.Constants.CurlyBracketsClosingTag, ""), StringComparison.InvariantCultureIgnoreCase) &&
                                   !field.UniqueIdentifier.ToLower().Equals(target.UniqueIdentifier.ToLower())
                             select field;

            foreach (var duplicate in duplicates)
            {
                // The target ID fills both the first and the last placeholder of the message.
                var message = string.Format(this.MessageTemplate(), target.ID, target.ReadableElementName, target.GetParentTypeName(), target.GetParentReadableElementName(), duplicate.ReadableElementName, duplicate.GetParentTypeName(), duplicate.GetParentReadableElementName(), target.ID);
                Notify(target, message, notifications, f => f.ID, target.GetSuppressMessageInfo());
            }
        }
    }
}
