/*
 * Declares the Correctness rule category for rules that check SharePoint XML for syntax errors,
 * missing required attributes and wrong values or data types. It is an empty IVisitorGroup type
 * described by its attributes.
 */
using System.ComponentModel;
using System.Reflection;
using OBNOZO.Sdk;

#pragma warning disable 1591 // This is needed because of the reflection access

namespace OBNOZO.Rules
{
    [Obfuscation(Exclude = true)]
    [Category("Correctness")]
    [Description("Correctness rules check the SharePoint XML code for syntax errors. This includes check for all required XML attributes, correct values and data types of attributes.")]
    [VisitorGroupMetadata(Category = "Correctness",
    Description = "Correctness rules check the SharePoint XML code for syntax errors. This includes check for all required XML attributes, correct values and data types of attributes.")]
    public class CorrectnessGroup : IVisitorGroup
    {

    }
}
