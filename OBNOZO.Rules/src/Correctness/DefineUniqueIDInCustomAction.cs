/*
 * Reports every CustomAction whose Id is shared by another CustomAction anywhere in the same
 * parent application, with one notification for each other action. The rule runs once per action,
 * so each member of a duplicate pair reports the other. Three actions sharing an Id give each of
 * them two notifications.
 */
using System.Linq;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.Rules;

namespace OBNOZO.Rules.Correctness
{
    [RuleMetadata(typeof (CorrectnessGroup), CheckId = "SPC015702",
        DisplayName = "Define unique value for 'Id' in CustomAction",
        Description =
            "Define a unique value for attribute 'Id' in CustomAction. The ID may be a GUID, or it may be a unique term.",
        DefaultSeverity = Severity.Warning, SharePointVersion = new[] {"12", "14", "15", "16"},
        Message =
            "The Id of CustomAction '{0}' in Feature '{5}' is not unique. CustomAction '{1}' in Feature '{3}' (File '{6}', Solution '{4}') uses same Id (current value: '{2}').",
        Resolution =
            "Replace the attribute 'Id' with a unique term or a GUID. If the Id is not unique it is for instance not possible to hide the custom action with HideCustomAction.")]
    public class DefineUniqueIDInCustomAction : Rule<CustomActionDefinition>
    {
        public override void Visit(CustomActionDefinition target, NotificationCollection notifications)
        {
            // The search covers the whole application, not just the parent feature or package, so
            // duplicates across solutions are caught. Actions with a null or empty Id are filtered
            // out, so a target without an Id never matches anything. The Id comparison is ordinal
            // and case-sensitive.
            var duplicateCustomActions = target.ParentApplication.ChildsOfType<CustomActionDefinition>()
                //only check actions with that have an ID
                .Where(action => !string.IsNullOrEmpty(action.Id))
                //only check actions for ID of target
                .Where(action => action.Id == target.Id)
                //don't check target against itself
                .Where(action => action.UniqueIdentifier != target.UniqueIdentifier)
                //don't warn multiple items in case the first one is duplicate
                .GroupBy(action => action.UniqueIdentifier)
                .Select(g => g.First());

            foreach (var duplicateCustomAction in duplicateCustomActions)
            {
                // Template slots: {0} is the target, {1} the duplicate, {2} the shared Id, {3} and
                // {4} the duplicate's feature and package, {5} the target's feature, and {6} the
                // location of the duplicate's parent.
                string message = string.Format(this.MessageTemplate(), target.ReadableElementName,
                    duplicateCustomAction.ReadableElementName, target.Id,
                    duplicateCustomAction.ParentFeature.ReadableElementName,
                    duplicateCustomAction.ParentPackage.PackageName, target.ParentFeature.ReadableElementName,
                    duplicateCustomAction.Parent.Location);

                this.Notify(target, message, notifications, target.GetSuppressMessageInfo());
            }
        }
    }
}
