/*
 * Checks FieldRef entries inside content type definitions for a missing Name or ID. Name is
 * required only when the FieldRef's ID matches no field in the known-dependencies list. ID is
 * required only when the FieldRef's grandparent is an ElementManifestReference. Each failure
 * yields its own notification, anchored on the ID attribute.
 */
using System;
using System.Linq;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Dependencies;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Rules;

namespace OBNOZO.Rules.Correctness
{

    [RuleMetadata(typeof(CorrectnessGroup), 
        CheckId="SPC016501",
        DisplayName = "Declare required attributes in FieldRef",
        Description = "Required attributes ID, Name must be declared in FieldRef.",
        DefaultSeverity = Severity.Low,
        SharePointVersion = new [] {"12", "14", "15", "16"},
        Message = "Add missing attribute '{0}' to FieldRef '{1}'.",
        Resolution = "Add required attributes ID and Name to FieldRef. Note: Attribute 'DisplayName' is not defined as required in the schema for FieldRef, but defined as required in the MSDN documentation. Therefore OBNOZO considers this attribute as not required.\r\n" +
                         @"It is important to note, that inclusion in a built-in field can result in the built-in fields internal name.
See sample below: 
<code><FieldRefs>
   <FieldRef 
<b>      ID=""{fa564e0f-0c70-4ab9-b863-0177e6ddd247}"" 
      Name=""Title"" 
</b>      DisplayName=""Item"" 
      Required=""TRUE"" 
      Sealed=""TRUE""/>
      ...
</FieldRefs></code> 
"
    )]
    public class DeclareRequiredAttributesInFieldRef : Rule<FieldRefInCTDefinition>
    {
        public override void Visit(FieldRefInCTDefinition target, NotificationCollection notifications)
        {
            // The known fields are fetched on every visit. The test below compares their IDs with
            // the FieldRef's ID as plain strings, so a difference in letter case or braces counts
            // as no match.
            var knownFields = KnownDependenciesProvider.GetKnownFields();
            // Example: a FieldRef with an empty Name whose ID equals a known field's ID passes,
            // while one with an unknown ID is flagged. All returns true on an empty list, so if no
            // fields are known, every nameless FieldRef is flagged.
            if (String.IsNullOrEmpty(target.Name) && knownFields.All(known => known.ID != target.ID))
            {
                string message = String.Format(this.MessageTemplate(), "Name", target.ReadableElementName);

                Notify(target, message, notifications, t => t.ID, target.GetSuppressMessageInfo());
            }

            // The ID check runs independently of the Name check, so a FieldRef lacking both under
            // an ElementManifestReference gets two notifications.
            if (target.Parent.Parent is ElementManifestReference && String.IsNullOrEmpty(target.ID))
            {
                string message = String.Format(this.MessageTemplate(), "ID", target.ReadableElementName);

                Notify(target, message, notifications, t => t.ID, target.GetSuppressMessageInfo());
            }

        }
    }
}
