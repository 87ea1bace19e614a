/*
 * Reports a field declared in an element manifest whose StaticName is also used by a different
 * manifest field in the same solution, ignoring case. Visit skips fields with no StaticName and
 * fields owned by a list definition. It then scans every FieldDefinition in the parent application
 * and keeps only other manifest fields with the same StaticName. Each match yields its own warning
 * on the target's StaticName attribute, so a StaticName shared by three fields gives the target
 * two warnings.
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
    /// The <see cref="DefineUniqueFieldStaticName"/> rule validates the consistence of 
    /// StaticName attributes of Field declared within elements.xml
    /// </summary>
    [RuleMetadata(
        typeof(CorrectnessGroup), 
        CheckId = "SPC015113", 
        DisplayName = "Define a unique Field StaticName",
        DefaultSeverity = Severity.Warning, 
        Description = "The StaticName of a Field should be unique in the farm. ",
        Message = "Attribute '{0}' of Field '{1}' in {2} '{3}' is used multiple times. Field {4} in {5} '{6}' uses same StaticName '{7}'",
        SharePointVersion = new[] { "12", "14", "15", "16" },
        Resolution =
            "The attribute StaticName of Field should be unique. " +
            "In some cases the StaticName of a Field could be used more than once because of copy-paste errors during development.")]
    public class DefineUniqueFieldStaticName : Rule<FieldDefinition>
    {
        // Methods
        public override void Visit(FieldDefinition target, NotificationCollection notifications)
        {
            // A field without a StaticName has nothing to collide on, so it is never reported.
            if (string.IsNullOrEmpty(target.StaticName))
            {
                return;
            }

            // Fields inside a list definition are exempt; only manifest-level fields take part in
            // the comparison.
            if (target.Parent is ListDefinition)
            {
                return;
            }

            // The target is dropped from its own results by comparing UniqueIdentifier in lower
            // case; StaticNames match regardless of case, so 'Amount' and 'AMOUNT' collide.
            var query = from field in target.ParentApplication.ChildsOfType<FieldDefinition>()
                        where field.Parent is ElementManifestReference
                        where !string.IsNullOrEmpty(field.StaticName)
                        where field.StaticName.Equals(target.StaticName, StringComparison.InvariantCultureIgnoreCase)
                        where !field.UniqueIdentifier.ToLower().Equals(target.UniqueIdentifier.ToLower())
                        select field;

            foreach (FieldDefinition field in query)
            {
                // Fills the template's eight placeholders in order: attribute label, target name,
                // parent type and parent name, then the other field's name, parent type and parent
                // name, and finally the shared StaticName.
                string message = String.Format(this.MessageTemplate(),
                    "StaticName", target.ReadableElementName, target.GetParentTypeName(), target.GetParentReadableElementName(), field.ReadableElementName, field.GetParentTypeName(), field.GetParentReadableElementName(), target.StaticName);

                Notify<FieldDefinition, string>(target, message, notifications, f => f.StaticName, target.GetSuppressMessageInfo());
            }
        }
    }
}
