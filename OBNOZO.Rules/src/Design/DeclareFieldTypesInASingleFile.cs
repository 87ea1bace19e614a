/*
 * Visits each FieldType and compares it with every FieldType found under its grandparent node. The
 * visited FieldType is reported once if any other FieldType lives in a different manifest
 * file.
 */
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Model.Extensions;
using OBNOZO.Sdk.Rules;
using System;

namespace OBNOZO.Rules.Design
{
    /// <summary>
    /// Check that all FieldTypes are stored in a single XML file (SPC042201).
    /// </summary>
    [RuleMetadata(typeof(DesignGroup)
        , CheckId = "SPC042201"
        , DisplayName = "Declare all FieldTypes in a single file"
        , Description = "If multiple FieldTypes are deployed by a Solution these FieldTypes should be store in a single XML file to avoid unnecessary files."
        , DefaultSeverity = Severity.Warning
        , SharePointVersion = new string[] { "12", "14", "15", "16" }
        , Message = "All FieldTypes should be stored in a single XML file, including FieldType '{0}'."
        , Resolution = "Move all FieldTypes into a single file and remove unnecessary files." 
    )]
    public class DeclareFieldTypesInASingleFile : Rule<FieldTypesFieldType>
    {
        public override void Visit(FieldTypesFieldType target, NotificationCollection notifications) {
            foreach (var fieldType in target.Parent.Parent.ChildsOfType<FieldTypesFieldType>()) {
                // Entries with the same TypeName are treated as the visited FieldType itself and
                // skipped, even if they come from another file.
                if (fieldType.TypeName == target.TypeName) continue; //exclude myself
                if (fieldType.ManifestFile == target.ManifestFile) continue;
                String message = string.Format(this.MessageTemplate(), target.ReadableElementName);
                // Example: FieldTypes A and B in one file and C in another give A, B and C one
                // notification each.
                this.Notify(target, message, notifications, target.GetSuppressMessageInfo());
                break;
            }
        }
    }
}
