/*
 * Checks that each field type definition is stored in a manifest file whose name begins with
 * "fldtypes_" plus the solution name, with dots turned into underscores. The solution name is read
 * two levels up from the field type. A mismatch yields one notification naming the file, the
 * expected prefix and the field type.
 */
using System;
using System.IO;
using OBNOZO.Sdk;
using OBNOZO.Sdk.Model;
using OBNOZO.Sdk.Rules;

namespace OBNOZO.Rules.Correctness
{

    [RuleMetadata(typeof(NamingGroup), 
        CheckId="SPC082201",
        DisplayName = "Declare FieldType in File 'fldtypes_[namespace].xml'",
        Description = "The XML file which contains FieldTypes should follow the pattern 'fldtypes_[Namespace].xml'. [Namespace] represents the name of the WSP solution with replaced '.' with underscore. Reason: All FieldTypes are deployed to folder /SharePointRoot/Templates/XML and therefore must be stored in a file with a unique filename to avoid overriding existing FieldTypes from SharePoint or other custom solutions.",
        DefaultSeverity = Severity.Info,
        SharePointVersion = new [] {"12", "14", "15", "16"},
        Message = "The file '{0}' should start with '{1}' because it contains FieldType '{2}'.",
        Resolution = "Rename the file according to the pattern 'fldtypes_[Namespace].xml'. If multiple files with FieldTypes are deployed the pattner is 'fldtypes_[Namespace]_[FieldName].xml'"
    )]
    public class DeclareFieldTypeInCorrectlyNamedFile : Rule<FieldTypesFieldType>
    {
        public override void Visit(FieldTypesFieldType target, NotificationCollection notifications)
        {
            // The field type's grandparent supplies the name used to build the prefix.
            string solutionName = target.Parent.Parent.Name;
            // GetFileName strips the directory part, so only the bare file name is compared.
            string fileName = Path.GetFileName(target.ManifestFile);
            // Only dots are replaced. Example: solution "My.Fields" gives the prefix
            // "fldtypes_My_Fields". Both "fldtypes_My_Fields.xml" and
            // "fldtypes_My_Fields_Rating.xml" pass, while "fldtypes.xml" fails.
            solutionName = solutionName.Replace(".", "_");
            var expectedPrefix = "fldtypes_" + solutionName;

            // StartsWith(string) compares case-sensitively using the current culture, so
            // "FLDTYPES_My_Fields.xml" is flagged.
            if (!fileName.StartsWith(expectedPrefix))
            {
                string message = String.Format(this.MessageTemplate(), fileName, expectedPrefix, target.ReadableElementName);

                Notify(target, message, notifications, target.GetSuppressMessageInfo());
            }
        }
    }
}
