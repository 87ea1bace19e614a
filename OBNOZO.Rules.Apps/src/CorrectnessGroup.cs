/*
 * Empty marker type that carries the name and description of the Correctness rule category; the
 * text is given twice, once for ComponentModel and once for VisitorGroupMetadata, so both copies
 * need the same edit.
 */
using System.Reflection;

namespace OBNOZO.Rules.Apps
{
    [Obfuscation(Exclude = true)]
    [System.ComponentModel.Category("Correctness")]
    [System.ComponentModel.Description("Correctness rules check the SharePoint XML code for syntax errors. This includes check for all required XML attributes, correct values and data types of attributes.")]
    [OBNOZO.Sdk.VisitorGroupMetadata(Category = "Correctness", Description = "Correctness rules check the SharePoint XML code for syntax errors. This includes check for all required XML attributes, correct values and data types of attributes.")]
    public class CorrectnessGroup : OBNOZO.Sdk.IVisitorGroup
    {
    }
}
