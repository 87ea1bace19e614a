/*
 * Reports a manifest field whose Name is also used, ignoring case, by another manifest field
 * anywhere in the same solution. Fields with an empty Name, or fields that belong to a list
 * definition, are skipped before any search runs. The search walks all FieldDefinitions under the
 * parent application. It raises one warning per conflicting field, anchored on the target's Name
 * attribute.
 */
using System;
using System.Linq;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.Rules;

namespace OBNOZO.Rules.Correctness
{
    /// <summary>
    /// The <see cref="DefineUniqueFieldName"/> rule validates the consistence of 
    /// Name attributes of Field declared within elements.xml
    /// </summary>
    [RuleMetadata(
        typeof(CorrectnessGroup), 
        CheckId = "SPC015112", 
        DisplayName = "Define a unique Field Name",
        DefaultSeverity = Severity.Warning, 
        Description = "The Name of a Field should be unique in the farm. ",
        Message = "Attribute '{0}' of Field '{1}' in {2} '{3}' is used multiple times. Field {4} in {5} '{6}' uses same Name '{7}'",
        SharePointVersion = new[] { "12", "14", "15", "16" },
        Resolution =
            "The attribute Name of Field should be unique. " +
            "In some cases the name of a Field could be used more than once because of copy-paste errors during development.")]
    public class DefineUniqueFieldName : Rule<FieldDefinition>
    {
        // Methods
        public override void Visit(FieldDefinition target, NotificationCollection notifications)
        {
            // An empty or missing Name cannot clash, so the field is not reported.
            if (string.IsNullOrEmpty(target.Name))
            {
                return;
            }

            // List-owned fields are not compared; only the target side is filtered here, and
            // candidates are filtered in the query below.
            if (target.Parent is ListDefinition)
            {
                return;
            }

            // Candidates must sit directly in an element manifest and have a non-empty Name equal
            // to the target's, ignoring case; matching UniqueIdentifiers in lower case removes the
            // target itself.
            var query = from field in target.ParentApplication.ChildsOfType<FieldDefinition>()
                        where field.Parent is ElementManifestReference
                        where !string.IsNullOrEmpty(field.Name)
                        where field.Name.Equals(target.Name, StringComparison.InvariantCultureIgnoreCase)
                        where !field.UniqueIdentifier.ToLower().Equals(target.UniqueIdentifier.ToLower())
                        select field;

            foreach (FieldDefinition field in query)
            {
                // The first argument is the literal attribute label 'Name', and the last one is
                // the duplicated value.
                string message = String.Format(this.MessageTemplate(),
                    "Name", target.ReadableElementName, target.GetParentTypeName(), target.GetParentReadableElementName(), field.ReadableElementName, field.GetParentTypeName(), field.GetParentReadableElementName(), target.Name);

                Notify<FieldDefinition, string>(target, message, notifications, f => f.Name, target.GetSuppressMessageInfo());
            }
        }
    }
}
